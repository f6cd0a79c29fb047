/*
 * A dialog where the officer types an application number and, if it passes the checks, gets the
 * resolution viewer FrmResolucionDir. btnBuscar1_Click reads the application through
 * Globales.ServicioRemoto and keeps it in objTram. It then calls btnRegistrar_Click directly,
 * which reads objTram again, picks the resolution document and the type-specific detail record,
 * and opens the viewer. The two-argument constructor also fills the payment labels through
 * CargarValores. ImprimirConstanciaA is a separate path that builds a report preview from the
 * person and card data of a given application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Screen that looks up an approved application (types 58, 55 or 59). It checks that the
    /// application has a report and a resolution on record, then opens the resolution viewer.
    /// </summary>
    internal class FrmResolucionGenJef : Form
    {
        /// <summary>
        /// Chooses what CargarValores fills. Only the value 1 is acted on, and the parameterless
        /// constructor leaves it at 0.
        /// </summary>
        int tipopago = 0;
        /// <summary>
        /// Taken from the server once, when the form is built. It is reused as the default receipt
        /// date, so it does not advance while the form stays open.
        /// </summary>
        DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Read only by CargarValores. It stays null when the parameterless constructor is used,
        /// which is harmless there because that constructor never calls CargarValores.
        /// </summary>
        Torbeto.Sim.Entidad.TramiteInm m_tramiteInm;
        PagoTramitePlantilla m_pagosTramite = new PagoTramitePlantilla();
        Pagos m_colPago;
        List<MotivoExoneracion> m_colMotivosExo;
        Exoneracion m_exoneracion;

        /// <summary>
        /// Does not call CargarValores, so every field keeps its designer value.
        /// </summary>
        public FrmResolucionGenJef()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The values must be assigned before CargarValores runs, because it reads tipopago and
        /// m_tramiteInm.
        /// </summary>
        public FrmResolucionGenJef(int tdp, TramiteInm tinm)
        {
            InitializeComponent();
            this.tipopago = tdp;
            this.m_tramiteInm = tinm;
            this.CargarValores();
        }

        public Exoneracion ResultadoExoneracion
        {
            get
            {
                return this.m_exoneracion;
            }
        }

        /// <summary>
        /// Checks only ctlFechaExoneracion. It returns true only when the text parses and the date
        /// lies between the start of year 2000 and today, both ends inclusive.
        /// </summary>
        private bool Validar()
        {
            bool valida = false;
            DateTime fecha;
            DateTime DFecha = Globales.ServicioRemoto.FechaActual();
            DateTime DFechaSisAC = DFecha.Date;
            // TryParse runs first, so the later DateTime.Parse calls on the same text cannot
            // throw. Parsing follows the current culture, while the mask is 00/00/0000.
            if (DateTime.TryParse(ctlFechaExoneracion.Text, out fecha))
            {

                DateTime FechaExonera = DateTime.Parse(this.ctlFechaExoneracion.Text);

                // Compares date parts against the local clock's DateTime.Today. A date equal to
                // today passes, and tomorrow's date is rejected.
                if (FechaExonera.Date > DateTime.Today)
                {
                    MessageBox.Show("La fecha de exoneración no puede ser mayor a la fecha Actual", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFechaExoneracion.Focus();
                    return false;
                }
                // Example: 31/12/1999 parses, has year 1999 < 2000, and is rejected. 01/01/2000
                // passes this check.
                if (DateTime.Parse(this.ctlFechaExoneracion.Text).Year < 2000)
                {
                    MessageBox.Show("La fecha de Exoneracion no puede ser menor al Año 2000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFechaExoneracion.Focus();
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Fecha de Exoneracion inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlFechaExoneracion.Focus();
                return false;
            }
            valida = true;
            return valida;
        }


        private void CargarValores()
        {
            // Only tipopago 1 fills the fields. Any other value leaves them as the designer set
            // them. An exception here, including a null tinm, is passed to
            // SimException.LanzarError.
            try{if (this.tipopago == 1) //Pago por Tramite
                {
                    ctlDepPago.Text = Globales.TipoPagoMaestro["M001"].Descripcion;
                    lblTipoTramite.Text = m_tramiteInm.DescTipoTramite;
                    lblNumTramite.Text = m_tramiteInm.NumeroTramite;
                    txtMontoPago.Text = "";
                    // Uses fechaActu, which was read once at construction, formatted as a short
                    // date in the current culture.
                    this.ctlFechaRecibo.Text = fechaActu.ToShortDateString();
                }
            }catch (Exception ex) { SimException.LanzarError(ex); }
        }

        private void FrmPagosExonera_Load(object sender, EventArgs e)
        {
        }

        private void ctlFechaExoneracion_Validated(object sender, EventArgs e)
        {
        }
        private void ctlFechaRecibo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void ctlNumRecibo_Validated(object sender, EventArgs e)
        {
        }

        private void ctlNumRecibo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Opens FrmResolucionDir for the application in objTram. Types 58 and 59 pass their
        /// CambioCalMig detail, and type 55 passes its Visa detail. Any other type opens nothing.
        /// </summary>
        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            // objTram is null before any search or after a rejected one. A call in that state only
            // shows the "not found" message.
            if (objTram != null)
            {
                // The application passes if it is either finished (Culminado) or in state "A".
                // Only one of the two is needed.
                if (objTram.Culminado == false && objTram.EstadoActual != "A")
                {
                    MessageBox.Show("El Trámite previo no esta Aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The viewer receives the application as read again from the service, not the
                // objTram copy kept from the search.
                TramiteInm objtramActual = Globales.ServicioRemoto.TramiteInmLeer(objTram.NumeroTramite, false);
                DocumentoOficial objDoc = new DocumentoOficial();
                // The four resolution document types are tried in this order and the first one
                // found is used, so the order sets which resolution is shown when more than one
                // exists.
                objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(objTram.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                if (objDoc == null)
                    objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(objTram.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                if (objDoc == null)
                    objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(objTram.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                if (objDoc == null)
                    objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(objTram.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                if (objDoc != null)
                {
                  
                    // If CambioCalMigLeer returns null, control falls past both type checks and
                    // the method ends without any message. The same happens for type 55 when
                    // VisaLeer returns null.
                    if (objTram.IdTipoTramite == 58 || objTram.IdTipoTramite == 59)
                    {

                        CambioCalMig objTraCCoInm = Globales.ServicioRemoto.CambioCalMigLeer(objTram.NumeroTramite, false);
                        if (objTraCCoInm != null)
                        {
                            // The three string arguments are passed to FrmResolucionDir unchanged.
                            // ShowDialog blocks until the viewer closes.
                            FrmResolucionDir frm = new FrmResolucionDir(objtramActual, objTraCCoInm, objDoc, "N", "5", "V");
                            frm.ShowDialog();
                            return;
                        }
                    }
                    if (objTram.IdTipoTramite == 55)
                    {
                        Visa objTramVisa = Globales.ServicioRemoto.VisaLeer(objTram.NumeroTramite, false);
                        if (objTramVisa != null)
                        {
                            FrmResolucionDir frm = new FrmResolucionDir(objtramActual, objTramVisa, objDoc, "N", "5", "V");
                            frm.ShowDialog();
                            return;
                        }
                    }

                }
                else
                {
                    MessageBox.Show("No tiene Resolución registrada.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show("No se encontró Trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
           

        }
        #region detalle

        /// <summary>
        /// Checking one currency box clears the other, so at most one is checked. Unchecking a box
        /// does not check the other one, so both can end up unchecked.
        /// </summary>
        private void chkDolares_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDolares.Checked == true)
                chkSoles.Checked = false;
        }

        private void chkSoles_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSoles.Checked == true)
                chkDolares.Checked = false;
        }

        private void ctlFechaRecibo_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {

        }
        #endregion


        /// <summary>
        /// Holds the application found by the last search. Every rejected search resets it to null,
        /// so btnRegistrar_Click then shows "No se encontró Trámite" instead of acting on an
        /// earlier result.
        /// </summary>
        TramiteInm objTram;
        /// <summary>
        /// Reads the application typed by the officer. It must exist, be in state "A", be of type
        /// 58, 55 or 59, and have a report with a number. Any failure clears the input and objTram.
        /// </summary>
        private void btnBuscar1_Click(object sender, EventArgs e)
        {
            // The raw text is sent as typed. The box is numeric-only with MaxLength 11, so an
            // empty box is also sent and handled by the null branch below.
            objTram = Globales.ServicioRemoto.TramiteInmLeer(txtTramite.Text, false);

            if (objTram == null)
            {
                MessageBox.Show("Ingrese correctamente el número de trámite.\nVerificar.", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTramite.Text = "";
                lblTipoTramite.Text = "";
                txtTramite.Focus();
                objTram = null;
                return;
            }
            // Types 58, 55 and 59 are the only ones this screen accepts. The state is checked
            // first, so a non-approved application of an accepted type gets its own message and is
            // not called the wrong type.
            if (objTram.EstadoActual == "A")
            {
                // Reached only for state "A". The accepted types continue to the report check, and
                // every other type falls to the wrong-type message.
                if (objTram.IdTipoTramite == 58 ||
                    objTram.IdTipoTramite == 55 ||
                    objTram.IdTipoTramite == 59
                      )
                {
                    // A report is required before the resolution can be viewed. The three report
                    // document types are tried in order and the first match is kept.
                    DocumentoOficial objDocResol1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(objTram.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
                    if (objDocResol1 == null)
                        objDocResol1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(objTram.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
                    if (objDocResol1 == null)
                        objDocResol1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(objTram.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
                    if (objDocResol1 == null)
                    {
                        MessageBox.Show("NO se puede visualizar la Resolución.\nVerificar.", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // A report with a null or blank number is treated the same as no report.
                    if (objDocResol1.NumeroDoc == null || objDocResol1.NumeroDoc.Trim() == "")
                    {
                        MessageBox.Show("NO se puede visualizar la Resolución.\nVerificar.", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Set only after both report checks pass. A search that fails the report
                    // checks leaves the earlier label and objTram as they were.
                    lblTipoTramite.Text = objTram.DescTipoTramite;
                    // Enabled only after all the search checks have passed.
                    btnRegistrar.Enabled = true;

                    // After this call btnRegistrar_Click repeats the state test. Because
                    // EstadoActual was just checked to be "A", that test passes and the resolution
                    // lookup runs.
                    EventArgs eee = new EventArgs();
                    // btnRegistrar is created hidden (Visible = false), so the resolution viewer
                    // is reached only through this direct call to its handler, once the search has
                    // passed.
                    btnRegistrar_Click(btnRegistrar, eee);

                    return;

                }
                else
                {
                    MessageBox.Show("El trámite NO corresponde al Cambio de Calidad Migratoria,\nSolicitud de Visa o Cambio de Clase de Visa.\nVerificar.", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTramite.Text = "";
                    lblTipoTramite.Text = "";
                    objTram = null;
                    txtTramite.Focus();
                }
            }
            else
            {
                // Not approved. An accepted type gets the "not APROBADO" message and any other
                // type gets the wrong-type message, so the type still decides which message is
                // shown.
                if (objTram.IdTipoTramite == 58 ||
                    objTram.IdTipoTramite == 55 ||
                    objTram.IdTipoTramite == 59)
                {
                    MessageBox.Show("El trámite NO se encuentra en estado APROBADO.\nVerificar.", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("El trámite NO corresponde al Cambio de Calidad Migratoria,\nSolicitud de Visa o Cambio de Clase de Visa.\nVerificar.", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                txtTramite.Text = "";
                lblTipoTramite.Text = "";
                objTram = null;
                txtTramite.Focus();
            }
        }

        /// <summary>
        /// Builds a report preview for the given application; the objTram field is not used.
        /// btnRegistrar is disabled here and not re-enabled by this method.
        /// </summary>
        internal void ImprimirConstanciaA(TramiteInm objTram)
        {
            btnRegistrar.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            Torbeto.Sim.Interfaz.Inm.Reportes.rptConstanciaHologramaPR Reporte = new Torbeto.Sim.Interfaz.Inm.Reportes.rptConstanciaHologramaPR();

            string IdPaisNacionalidad = null;

            Persona objPersona = Globales.ServicioRemoto.PersonaLeer(objTram.IdPersona);

            // The three name parts are joined with single spaces. In C# a null part concatenates
            // as an empty string, which leaves extra spaces instead of throwing.
            Reporte.SetParameterValue("Benificiario", objPersona.Nombre + " " + objPersona.ApellidoPaterno + " " + objPersona.ApellidoMaterno);

            IdPaisNacionalidad = objPersona.IdPaisNacionalidad;
            // The nationality text comes from PaisMaestro, keyed by the person's
            // IdPaisNacionalidad.
            Reporte.SetParameterValue("Nacionalidad", Globales.PaisMaestro[IdPaisNacionalidad].Nacionalidad);

            List<CarnetExtranjeria> lista = Globales.ServicioRemoto.CarnetExtranListarporPerso(objPersona.IdPersona);
            // When the list is null, NroDocumento and FechVenCE are never set. A non-null list
            // must hold at least one card, because lista[0] on an empty List throws
            // ArgumentOutOfRangeException. Only the first card is used.
            if (lista != null)
            {
                Reporte.SetParameterValue("NroDocumento", lista[0].NumeroCarnet);

                // For these IdCalidad values the expiry parameter is the text "INDEFINIDO". Every
                // other value prints the first card's FechaVencRes date.
                if (objPersona.IdCalidad == 216 ||
                objPersona.IdCalidad == 217 ||
                objPersona.IdCalidad == 218 ||
                objPersona.IdCalidad == 219 ||
                objPersona.IdCalidad == 220 ||
                objPersona.IdCalidad == 221 ||
                objPersona.IdCalidad == 222 ||
                objPersona.IdCalidad == 223 ||
                objPersona.IdCalidad == 224 ||
                objPersona.IdCalidad == 225 ||
                objPersona.IdCalidad == 209)
                {
                    Reporte.SetParameterValue("FechVenCE", "INDEFINIDO");
                }
                else
                {
                    DateTime fecha = Convert.ToDateTime(lista[0].FechaVencRes);
                    Reporte.SetParameterValue("FechVenCE", fecha.Date);
                }
            }

            // Compares the 3rd and 4th characters of the application number. "15" selects the
            // first year string and anything else selects the second, and a number shorter than 4
            // characters makes Substring throw.
            if (objTram.NumeroTramite.Substring(2, 2) == "15")
                Reporte.SetParameterValue("AnioPTA", "2015");
            else
                Reporte.SetParameterValue("AnioPTA", "2014");

            Reporte.SetParameterValue("NumeroExpediente", objTram.NumeroTramite + " - PRÓRROGA DE RESIDENCIA");
            // Uses the server date read when the form was built, not the moment of printing.
            Reporte.SetParameterValue("FechaPublicacion", fechaActu.ToShortDateString());
            Reporte.SetParameterValue("UsuarioElaboracion", Globales.UsuarioActual.Nombre);
            ParametrosDevice Param = new ParametrosDevice();
            Param.MostrarDevice = true;
            Param.BotonExportar = true;
            Param.BotonImprimir = true;

            // The wait cursor is cleared before the preview opens. If any earlier step throws, the
            // cursor stays as the wait cursor and btnRegistrar stays disabled.
            this.Cursor = Cursors.Arrow;

            Impresion.Preliminar(Param, Reporte, this);
            // Runs after Impresion.Preliminar returns, so the report object is closed only once
            // the preview call is done.
            Reporte.Close();
          
        }


        private void cmdSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the text and label but not objTram. Because btnLimpiar has DialogResult.Cancel,
        /// clicking it also closes the form when the form is shown modally.
        /// </summary>
        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            txtTramite.Text = "";
            lblTipoTramite.Text = "";
            // btnRegistrar is still hidden, so enabling it here does not give the user a button to
            // press.
            btnRegistrar.Enabled = true;
            txtTramite.Focus();
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Owns pagosBindingSource. The controls themselves are disposed through the form's
        /// Controls collection by base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed only on explicit disposal (disposing true). On the
        /// finalizer path only base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Lays out the form. btnRegistrar sits hidden at the same position as btnLimpiar, and
        /// cmdSalir and btnLimpiar both carry DialogResult.Cancel. The payment and exoneration
        /// groups are placed partly outside the 357x237 client area or sized only a few pixels
        /// high.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.label3 = new global::System.Windows.Forms.Label();
            this.lblTitulo = new global::System.Windows.Forms.Label();
            this.label5 = new global::System.Windows.Forms.Label();
            this.label1 = new global::System.Windows.Forms.Label();
            this.btnRegistrar = new global::System.Windows.Forms.Button();
            this.cmdSalir = new global::System.Windows.Forms.Button();
            this.ctlDepPago = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label6 = new global::System.Windows.Forms.Label();
            this.ctlMontoPago = new global::System.Windows.Forms.Label();
            this.label8 = new global::System.Windows.Forms.Label();
            this.label4 = new global::System.Windows.Forms.Label();
            this.ctlObservaciones = new global::System.Windows.Forms.TextBox();
            this.label11 = new global::System.Windows.Forms.Label();
            this.label15 = new global::System.Windows.Forms.Label();
            this.ctlVencido = new global::System.Windows.Forms.Label();
            this.label10 = new global::System.Windows.Forms.Label();
            this.label7 = new global::System.Windows.Forms.Label();
            this.grupoPago = new global::System.Windows.Forms.GroupBox();
            this.chkDolares = new global::System.Windows.Forms.CheckBox();
            this.ctlNumRecibo = new global::Torbeto.Sim.Interfaz.Comun.Texto();
            this.chkSoles = new global::System.Windows.Forms.CheckBox();
            this.ctlFechaRecibo = new global::Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.lblNombreTramite2 = new global::System.Windows.Forms.Label();
            this.ctlVeriRecibo = new global::Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlMontoRecibo = new global::Torbeto.Sim.Interfaz.Comun.Texto();
            this.texto1 = new global::Torbeto.Sim.Interfaz.Comun.Texto();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.ctlFechaExoneracion = new global::Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlMotivoExoneracion = new global::Torbeto.Sim.Interfaz.Comun.Combox();
            this.label16 = new global::System.Windows.Forms.Label();
            this.lblTipoTramite = new global::System.Windows.Forms.Label();
            this.label18 = new global::System.Windows.Forms.Label();
            this.label19 = new global::System.Windows.Forms.Label();
            this.lblNumTramite = new global::System.Windows.Forms.Label();
            this.txtMontoPago = new global::Torbeto.Sim.Interfaz.Comun.Texto();
            this.pagosBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.txtTramite = new global::Torbeto.Sim.Interfaz.Comun.Texto();
            this.btnBuscar1 = new global::System.Windows.Forms.Button();
            this.groupBox2 = new global::System.Windows.Forms.GroupBox();
            this.btnLimpiar = new global::System.Windows.Forms.Button();
            global::System.Windows.Forms.Label label12 = new global::System.Windows.Forms.Label();
            global::System.Windows.Forms.Label label13 = new global::System.Windows.Forms.Label();
            global::System.Windows.Forms.Label label14 = new global::System.Windows.Forms.Label();
            global::System.Windows.Forms.Label label9 = new global::System.Windows.Forms.Label();
            global::System.Windows.Forms.Label label21 = new global::System.Windows.Forms.Label();
            global::System.Windows.Forms.Label label29 = new global::System.Windows.Forms.Label();
            global::System.Windows.Forms.Label label28 = new global::System.Windows.Forms.Label();
            global::System.Windows.Forms.Label label30 = new global::System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grupoPago.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.pagosBindingSource).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            label30.ForeColor = global::System.Drawing.Color.Black;
            label30.Location = new global::System.Drawing.Point(356, 45);
            label30.Name = "label30";
            label30.Size = new global::System.Drawing.Size(115, 13);
            label30.TabIndex = 111115;
            label30.Text = "            Monto :            ";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = global::System.Drawing.SystemColors.Control;
            label12.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            label12.ForeColor = global::System.Drawing.SystemColors.ControlText;
            label12.Location = new global::System.Drawing.Point(224, 28);
            label12.Name = "label12";
            label12.Size = new global::System.Drawing.Size(67, 13);
            label12.TabIndex = 117;
            label12.Text = "Cod. Verif.";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            label29.ForeColor = global::System.Drawing.Color.Black;
            label29.Location = new global::System.Drawing.Point(217, 28);
            label29.Name = "label29";
            label29.Size = new global::System.Drawing.Size(74, 13);
            label29.TabIndex = 111114;
            label29.Text = "Cod Verif. :     ";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            label9.ForeColor = global::System.Drawing.Color.Black;
            label9.Location = new global::System.Drawing.Point(22, 28);
            label9.Name = "label9";
            label9.Size = new global::System.Drawing.Size(80, 13);
            label9.TabIndex = 111112;
            label9.Text = "Fecha Recibo :";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.BackColor = global::System.Drawing.SystemColors.Control;
            label21.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            label21.ForeColor = global::System.Drawing.SystemColors.ControlText;
            label21.Location = new global::System.Drawing.Point(22, 28);
            label21.Name = "label21";
            label21.Size = new global::System.Drawing.Size(46, 13);
            label21.TabIndex = 116;
            label21.Text = "Fecha ";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            label28.ForeColor = global::System.Drawing.Color.Black;
            label28.Location = new global::System.Drawing.Point(129, 28);
            label28.Name = "label28";
            label28.Size = new global::System.Drawing.Size(71, 13);
            label28.TabIndex = 111113;
            label28.Text = "Nº Recibo :   ";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = global::System.Drawing.SystemColors.Control;
            label13.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            label13.ForeColor = global::System.Drawing.SystemColors.ControlText;
            label13.Location = new global::System.Drawing.Point(129, 28);
            label13.Name = "label13";
            label13.Size = new global::System.Drawing.Size(69, 13);
            label13.TabIndex = 117;
            label13.Text = "Nº. Recibo";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = global::System.Drawing.SystemColors.Control;
            label14.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            label14.ForeColor = global::System.Drawing.SystemColors.ControlText;
            label14.Location = new global::System.Drawing.Point(363, 45);
            label14.Name = "label14";
            label14.Size = new global::System.Drawing.Size(108, 13);
            label14.TabIndex = 777;
            label14.Text = "Monto (0.77 UIT):";
            // 
            // panel1
            // 
            this.panel1.BackColor = global::System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new global::System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(357, 63);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new global::System.Drawing.Point(15, 31);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(339, 26);
            this.label3.TabIndex = 1;
            this.label3.Text = "Ingrese el número de trámite de Cambio Calidad Migratoria, Solicitud de Visa y Cambio de Clase de Visa aprobados. ";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitulo.Location = new global::System.Drawing.Point(15, 10);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new global::System.Drawing.Size(263, 13);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Vista de Resluciones Generales y Jefaturales";
            // 
            // label5
            // 
            this.label5.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new global::System.Drawing.Point(-3, 63);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(492, 2);
            this.label5.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new global::System.Drawing.Point(32, 141);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(192, 10);
            this.label1.TabIndex = 4;
            // 
            // btnRegistrar
            // 
            this.btnRegistrar.Enabled = false;
            this.btnRegistrar.Location = new global::System.Drawing.Point(200, 24);
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Size = new global::System.Drawing.Size(75, 25);
            this.btnRegistrar.TabIndex = 15;
            this.btnRegistrar.Text = "VER";
            this.btnRegistrar.UseVisualStyleBackColor = true;
            this.btnRegistrar.Visible = false;
            this.btnRegistrar.Click += new global::System.EventHandler(this.btnRegistrar_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.cmdSalir.Location = new global::System.Drawing.Point(48, 24);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new global::System.Drawing.Size(75, 25);
            this.cmdSalir.TabIndex = 16;
            this.cmdSalir.Text = "SALIR";
            this.cmdSalir.UseVisualStyleBackColor = true;
            this.cmdSalir.Click += new global::System.EventHandler(this.cmdSalir_Click);
            // 
            // ctlDepPago
            // 
            this.ctlDepPago.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDepPago.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlDepPago.ForeColor = global::System.Drawing.Color.Black;
            this.ctlDepPago.Location = new global::System.Drawing.Point(128, 200);
            this.ctlDepPago.Name = "ctlDepPago";
            this.ctlDepPago.Size = new global::System.Drawing.Size(32, 10);
            this.ctlDepPago.TabIndex = 3;
            this.ctlDepPago.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(50, 193);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "  :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new global::System.Drawing.Point(459, 125);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(71, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Monto Pago :";
            // 
            // ctlMontoPago
            // 
            this.ctlMontoPago.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlMontoPago.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlMontoPago.ForeColor = global::System.Drawing.Color.Black;
            this.ctlMontoPago.Location = new global::System.Drawing.Point(470, 176);
            this.ctlMontoPago.Name = "ctlMontoPago";
            this.ctlMontoPago.Size = new global::System.Drawing.Size(99, 21);
            this.ctlMontoPago.TabIndex = 5;
            this.ctlMontoPago.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new global::System.Drawing.Point(20, 29);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(60, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Moneda :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new global::System.Drawing.Point(53, 93);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(56, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Observ.   :";
            // 
            // ctlObservaciones
            // 
            this.ctlObservaciones.BackColor = global::System.Drawing.Color.White;
            this.ctlObservaciones.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.ctlObservaciones.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlObservaciones.Location = new global::System.Drawing.Point(122, 91);
            this.ctlObservaciones.Multiline = true;
            this.ctlObservaciones.Name = "ctlObservaciones";
            this.ctlObservaciones.Size = new global::System.Drawing.Size(75, 42);
            this.ctlObservaciones.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new global::System.Drawing.Point(54, 69);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(55, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Fecha     :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new global::System.Drawing.Point(54, 46);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(54, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Motivo    :";
            // 
            // ctlVencido
            // 
            this.ctlVencido.AutoSize = true;
            this.ctlVencido.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlVencido.ForeColor = global::System.Drawing.Color.Blue;
            this.ctlVencido.Location = new global::System.Drawing.Point(12, 68);
            this.ctlVencido.Name = "ctlVencido";
            this.ctlVencido.Size = new global::System.Drawing.Size(132, 16);
            this.ctlVencido.TabIndex = 1;
            this.ctlVencido.Text = "Datos del Trámite";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.label10.ForeColor = global::System.Drawing.Color.OrangeRed;
            this.label10.Location = new global::System.Drawing.Point(36, 16);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(161, 16);
            this.label10.TabIndex = 8;
            this.label10.Text = "Datos de Exoneración";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new global::System.Drawing.Point(200, 69);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(71, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "(dd/mm/yyyy)";
            // 
            // grupoPago
            // 
            this.grupoPago.Controls.Add(label30);
            this.grupoPago.Controls.Add(label29);
            this.grupoPago.Controls.Add(label28);
            this.grupoPago.Controls.Add(label9);
            this.grupoPago.Controls.Add(this.chkDolares);
            this.grupoPago.Controls.Add(this.ctlNumRecibo);
            this.grupoPago.Controls.Add(this.chkSoles);
            this.grupoPago.Controls.Add(this.ctlFechaRecibo);
            this.grupoPago.Controls.Add(this.lblNombreTramite2);
            this.grupoPago.Controls.Add(label21);
            this.grupoPago.Controls.Add(this.ctlVeriRecibo);
            this.grupoPago.Controls.Add(label12);
            this.grupoPago.Controls.Add(this.ctlMontoRecibo);
            this.grupoPago.Controls.Add(this.texto1);
            this.grupoPago.Controls.Add(this.label8);
            this.grupoPago.Controls.Add(label14);
            this.grupoPago.Controls.Add(label13);
            this.grupoPago.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.grupoPago.ForeColor = global::System.Drawing.Color.Black;
            this.grupoPago.Location = new global::System.Drawing.Point(45, 189);
            this.grupoPago.Name = "grupoPago";
            this.grupoPago.Size = new global::System.Drawing.Size(235, 10);
            this.grupoPago.TabIndex = 17;
            this.grupoPago.TabStop = false;
            this.grupoPago.Text = "Recibo de Pago";
            // 
            // chkDolares
            // 
            this.chkDolares.AutoSize = true;
            this.chkDolares.Checked = true;
            this.chkDolares.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkDolares.Location = new global::System.Drawing.Point(195, 29);
            this.chkDolares.Name = "chkDolares";
            this.chkDolares.Size = new global::System.Drawing.Size(84, 17);
            this.chkDolares.TabIndex = 24;
            this.chkDolares.Text = "DOLARES";
            this.chkDolares.UseVisualStyleBackColor = true;
            this.chkDolares.CheckedChanged += new global::System.EventHandler(this.chkDolares_CheckedChanged);
            // 
            // ctlNumRecibo
            // 
            this.ctlNumRecibo.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.ctlNumRecibo.BackColorFocus = global::System.Drawing.Color.Ivory;
            this.ctlNumRecibo.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumRecibo.Comment = "";
            this.ctlNumRecibo.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.ctlNumRecibo.DisabledForeColor = global::System.Drawing.Color.Empty;
            this.ctlNumRecibo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlNumRecibo.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.ctlNumRecibo.Location = new global::System.Drawing.Point(132, 45);
            this.ctlNumRecibo.MaxLength = 6;
            this.ctlNumRecibo.Name = "ctlNumRecibo";
            this.ctlNumRecibo.Size = new global::System.Drawing.Size(71, 20);
            this.ctlNumRecibo.TabIndex = 9;
            this.ctlNumRecibo.TipoContenido = global::Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.tcAlfaNumerico;
            this.ctlNumRecibo.Validated += new global::System.EventHandler(this.ctlNumRecibo_Validated);
            this.ctlNumRecibo.Validating += new global::System.ComponentModel.CancelEventHandler(this.ctlNumRecibo_Validating);
            // 
            // chkSoles
            // 
            this.chkSoles.AutoSize = true;
            this.chkSoles.Location = new global::System.Drawing.Point(81, 29);
            this.chkSoles.Name = "chkSoles";
            this.chkSoles.Size = new global::System.Drawing.Size(66, 17);
            this.chkSoles.TabIndex = 23;
            this.chkSoles.Text = "SOLES";
            this.chkSoles.UseVisualStyleBackColor = true;
            this.chkSoles.CheckedChanged += new global::System.EventHandler(this.chkSoles_CheckedChanged);
            // 
            // ctlFechaRecibo
            // 
            this.ctlFechaRecibo.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.ctlFechaRecibo.BackColorFocus = global::System.Drawing.Color.Ivory;
            this.ctlFechaRecibo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlFechaRecibo.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.ctlFechaRecibo.Location = new global::System.Drawing.Point(23, 45);
            this.ctlFechaRecibo.Mask = "00/00/0000";
            this.ctlFechaRecibo.Name = "ctlFechaRecibo";
            this.ctlFechaRecibo.SelectOnEntry = false;
            this.ctlFechaRecibo.Size = new global::System.Drawing.Size(91, 20);
            this.ctlFechaRecibo.TabIndex = 8;
            this.ctlFechaRecibo.ValidatingType = typeof(global::System.DateTime);
            this.ctlFechaRecibo.Validating += new global::System.ComponentModel.CancelEventHandler(this.ctlFechaRecibo_Validating);
            this.ctlFechaRecibo.TypeValidationCompleted += new global::System.Windows.Forms.TypeValidationEventHandler(this.ctlFechaRecibo_TypeValidationCompleted);
            // 
            // lblNombreTramite2
            // 
            this.lblNombreTramite2.BackColor = global::System.Drawing.SystemColors.Control;
            this.lblNombreTramite2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblNombreTramite2.Location = new global::System.Drawing.Point(372, 88);
            this.lblNombreTramite2.Name = "lblNombreTramite2";
            this.lblNombreTramite2.Size = new global::System.Drawing.Size(112, 18);
            this.lblNombreTramite2.TabIndex = 500;
            // 
            // ctlVeriRecibo
            // 
            this.ctlVeriRecibo.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.ctlVeriRecibo.BackColorFocus = global::System.Drawing.Color.Ivory;
            this.ctlVeriRecibo.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.ctlVeriRecibo.Comment = "";
            this.ctlVeriRecibo.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.ctlVeriRecibo.DisabledForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.ctlVeriRecibo.Enabled = false;
            this.ctlVeriRecibo.EsRequerido = true;
            this.ctlVeriRecibo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlVeriRecibo.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.ctlVeriRecibo.Location = new global::System.Drawing.Point(219, 45);
            this.ctlVeriRecibo.MaxLength = 8;
            this.ctlVeriRecibo.MensajeValidacion = "Ingrese los Nombres";
            this.ctlVeriRecibo.Name = "ctlVeriRecibo";
            this.ctlVeriRecibo.ReadOnly = true;
            this.ctlVeriRecibo.Size = new global::System.Drawing.Size(87, 20);
            this.ctlVeriRecibo.TabIndex = 1111;
            this.ctlVeriRecibo.TipoContenido = global::Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.tcNumerico;
            // 
            // ctlMontoRecibo
            // 
            this.ctlMontoRecibo.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.ctlMontoRecibo.BackColorFocus = global::System.Drawing.Color.Ivory;
            this.ctlMontoRecibo.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.ctlMontoRecibo.Comment = "";
            this.ctlMontoRecibo.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.ctlMontoRecibo.DisabledForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.ctlMontoRecibo.Enabled = false;
            this.ctlMontoRecibo.EsRequerido = true;
            this.ctlMontoRecibo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlMontoRecibo.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.ctlMontoRecibo.Location = new global::System.Drawing.Point(392, 62);
            this.ctlMontoRecibo.MaxLength = 40;
            this.ctlMontoRecibo.MensajeValidacion = "Ingrese los Nombres";
            this.ctlMontoRecibo.Name = "ctlMontoRecibo";
            this.ctlMontoRecibo.ProcesarTeclaEnter = true;
            this.ctlMontoRecibo.ReadOnly = true;
            this.ctlMontoRecibo.Size = new global::System.Drawing.Size(74, 20);
            this.ctlMontoRecibo.TabIndex = 111111;
            this.ctlMontoRecibo.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlMontoRecibo.TipoContenido = global::Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.tcConDecimales;
            // 
            // texto1
            // 
            this.texto1.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.texto1.BackColorFocus = global::System.Drawing.Color.Ivory;
            this.texto1.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.texto1.Comment = "";
            this.texto1.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.texto1.DisabledForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.texto1.EsRequerido = true;
            this.texto1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.texto1.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.texto1.Location = new global::System.Drawing.Point(354, 62);
            this.texto1.MaxLength = 40;
            this.texto1.MensajeValidacion = "Ingrese los Nombres";
            this.texto1.Name = "texto1";
            this.texto1.ProcesarTeclaEnter = true;
            this.texto1.ReadOnly = true;
            this.texto1.Size = new global::System.Drawing.Size(38, 20);
            this.texto1.TabIndex = 11111;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.ctlFechaExoneracion);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ctlObservaciones);
            this.groupBox1.Controls.Add(this.ctlMotivoExoneracion);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new global::System.Drawing.Point(662, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new global::System.Drawing.Size(48, 195);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // ctlFechaExoneracion
            // 
            this.ctlFechaExoneracion.BackColor = global::System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlFechaExoneracion.BackColorFocus = global::System.Drawing.Color.Empty;
            this.ctlFechaExoneracion.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlFechaExoneracion.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlFechaExoneracion.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.ctlFechaExoneracion.Location = new global::System.Drawing.Point(123, 65);
            this.ctlFechaExoneracion.Mask = "00/00/0000";
            this.ctlFechaExoneracion.Name = "ctlFechaExoneracion";
            this.ctlFechaExoneracion.Size = new global::System.Drawing.Size(70, 20);
            this.ctlFechaExoneracion.TabIndex = 12;
            this.ctlFechaExoneracion.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctlMotivoExoneracion
            // 
            this.ctlMotivoExoneracion.BackColorFocus = global::System.Drawing.Color.Empty;
            this.ctlMotivoExoneracion.DisplayMember2 = null;
            this.ctlMotivoExoneracion.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlMotivoExoneracion.EsRequerido = true;
            this.ctlMotivoExoneracion.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.ctlMotivoExoneracion.FormattingEnabled = true;
            this.ctlMotivoExoneracion.Location = new global::System.Drawing.Point(122, 39);
            this.ctlMotivoExoneracion.MostrarListaAlEntrar = true;
            this.ctlMotivoExoneracion.Name = "ctlMotivoExoneracion";
            this.ctlMotivoExoneracion.Size = new global::System.Drawing.Size(119, 21);
            this.ctlMotivoExoneracion.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new global::System.Drawing.Point(26, 179);
            this.label16.Name = "label16";
            this.label16.Size = new global::System.Drawing.Size(71, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "Monto Pago :";
            // 
            // lblTipoTramite
            // 
            this.lblTipoTramite.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTipoTramite.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblTipoTramite.ForeColor = global::System.Drawing.Color.Black;
            this.lblTipoTramite.Location = new global::System.Drawing.Point(88, 91);
            this.lblTipoTramite.Name = "lblTipoTramite";
            this.lblTipoTramite.Size = new global::System.Drawing.Size(249, 21);
            this.lblTipoTramite.TabIndex = 21;
            this.lblTipoTramite.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new global::System.Drawing.Point(11, 95);
            this.label18.Name = "label18";
            this.label18.Size = new global::System.Drawing.Size(72, 13);
            this.label18.TabIndex = 22;
            this.label18.Text = "Tipo Trámite :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new global::System.Drawing.Point(18, 129);
            this.label19.Name = "label19";
            this.label19.Size = new global::System.Drawing.Size(63, 13);
            this.label19.TabIndex = 26;
            this.label19.Text = "N° Trámite :";
            // 
            // lblNumTramite
            // 
            this.lblNumTramite.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumTramite.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.lblNumTramite.ForeColor = global::System.Drawing.Color.Black;
            this.lblNumTramite.Location = new global::System.Drawing.Point(261, 189);
            this.lblNumTramite.Name = "lblNumTramite";
            this.lblNumTramite.Size = new global::System.Drawing.Size(19, 10);
            this.lblNumTramite.TabIndex = 25;
            this.lblNumTramite.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMontoPago
            // 
            this.txtMontoPago.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.txtMontoPago.BackColorFocus = global::System.Drawing.Color.Ivory;
            this.txtMontoPago.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.txtMontoPago.Comment = "";
            this.txtMontoPago.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.txtMontoPago.DisabledForeColor = global::System.Drawing.Color.Empty;
            this.txtMontoPago.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.txtMontoPago.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.txtMontoPago.Location = new global::System.Drawing.Point(104, 176);
            this.txtMontoPago.MaxLength = 10;
            this.txtMontoPago.Name = "txtMontoPago";
            this.txtMontoPago.Size = new global::System.Drawing.Size(101, 20);
            this.txtMontoPago.TabIndex = 18;
            this.txtMontoPago.TipoContenido = global::Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.tcConDecimales;
            // 
            // pagosBindingSource
            // 
            this.pagosBindingSource.DataSource = typeof(global::Torbeto.Sim.Entidad.Pagos);
            // 
            // txtTramite
            // 
            this.txtTramite.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.txtTramite.BackColorFocus = global::System.Drawing.Color.Ivory;
            this.txtTramite.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.txtTramite.Comment = "";
            this.txtTramite.DisabledBackColor = global::System.Drawing.Color.Empty;
            this.txtTramite.DisabledForeColor = global::System.Drawing.Color.Empty;
            this.txtTramite.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            this.txtTramite.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            this.txtTramite.Location = new global::System.Drawing.Point(88, 125);
            this.txtTramite.MaxLength = 11;
            this.txtTramite.Name = "txtTramite";
            this.txtTramite.Size = new global::System.Drawing.Size(150, 20);
            this.txtTramite.TabIndex = 27;
            this.txtTramite.TipoContenido = global::Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.tcNumerico;
            // 
            // btnBuscar1
            // 
            this.btnBuscar1.Location = new global::System.Drawing.Point(260, 122);
            this.btnBuscar1.Name = "btnBuscar1";
            this.btnBuscar1.Size = new global::System.Drawing.Size(75, 25);
            this.btnBuscar1.TabIndex = 28;
            this.btnBuscar1.Text = "BUSCAR";
            this.btnBuscar1.UseVisualStyleBackColor = true;
            this.btnBuscar1.Click += new global::System.EventHandler(this.btnBuscar1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnLimpiar);
            this.groupBox2.Controls.Add(this.btnRegistrar);
            this.groupBox2.Controls.Add(this.cmdSalir);
            this.groupBox2.Location = new global::System.Drawing.Point(5, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new global::System.Drawing.Size(340, 68);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnLimpiar.Location = new global::System.Drawing.Point(200, 24);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new global::System.Drawing.Size(75, 25);
            this.btnLimpiar.TabIndex = 17;
            this.btnLimpiar.Text = "LIMPIAR";
            this.btnLimpiar.UseVisualStyleBackColor = true;
            this.btnLimpiar.Click += new global::System.EventHandler(this.btnLimpiar_Click);
            // 
            // FrmResolucionGenJef
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(357, 237);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnBuscar1);
            this.Controls.Add(this.grupoPago);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTramite);
            this.Controls.Add(this.ctlDepPago);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lblNumTramite);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lblTipoTramite);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtMontoPago);
            this.Controls.Add(this.ctlVencido);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ctlMontoPago);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmResolucionGenJef";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vista de Resluciones Generales y Jefaturales";
            this.Load += new global::System.EventHandler(this.FrmPagosExonera_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grupoPago.ResumeLayout(false);
            this.grupoPago.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.pagosBindingSource).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panel1;
        private Label label3;
        public Label lblTitulo;
        private Label label5;
        private Label label1;
        /// <summary>
        /// Starts disabled and hidden. btnBuscar1_Click enables it and invokes its handler
        /// directly.
        /// </summary>
        private Button btnRegistrar;
        private Button cmdSalir;
        private BindingSource pagosBindingSource;
        public Label ctlDepPago;
        private Label label2;
        private Label label6;
        public Label ctlMontoPago;
        private Label label8;
        private Label label4;
        private TextBox ctlObservaciones;
        private Combox ctlMotivoExoneracion;
        private Label label11;
        private MaskedTexto ctlFechaExoneracion;
        private Label label15;
        private Label ctlVencido;
        private Label label10;
        private Label label7;
        private GroupBox grupoPago;
        private Texto ctlNumRecibo;
        private MaskedTexto ctlFechaRecibo;
        private Label lblNombreTramite2;
        /// <summary>
        /// Declared public, like the other public labels and boxes here, so code outside the class
        /// can read or set their text.
        /// </summary>
        public Texto ctlVeriRecibo;
        public Texto ctlMontoRecibo;
        public Texto texto1;
        private Texto txtMontoPago;
        private GroupBox groupBox1;
        private Label label16;
        /// <summary>
        /// Written by CargarValores and by a search that passes its checks. It is cleared on a
        /// rejected search and by btnLimpiar.
        /// </summary>
        public Label lblTipoTramite;
        private Label label18;
        private CheckBox chkSoles;
        private CheckBox chkDolares;
        private Label label19;
        public Label lblNumTramite;
        /// <summary>
        /// Source of the application number for btnBuscar1_Click. It is cleared on every rejected
        /// search.
        /// </summary>
        private Texto txtTramite;
        private Button btnBuscar1;
        private GroupBox groupBox2;
        private Button btnLimpiar;
       
    }
}
