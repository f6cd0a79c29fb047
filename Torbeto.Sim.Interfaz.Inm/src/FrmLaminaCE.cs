/*
 * Drives a Windows Forms screen with three tasks over LaminaCE records, each tied to a procedure
 * number: registering the control and serial numbers of a printed foreigner's card, searching and
 * annulling those registrations, and a one-day report of printed, failed and delivered cards.
 * Every read and write goes through Globales.ServicioRemoto. On the register side,
 * btnBuscarR_Click must run first, because it fills the card number, migratory status sigla and
 * status id that cmdGuardar_Click then requires and converts. On the annul side,
 * btnBuscarMod_Click fills listaLaminasBuscadas, which btnModificarMod_Click checks, and the two
 * search-mode check boxes reset it. FechaActu, read once from the server, serves as today's date
 * in all three tasks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmLaminaCE : System.Windows.Forms.Form
	{
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE> listaLaminasBuscadas = new System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE>();
        /// <summary>
        /// Rows behind the report grid; ListarExp replaces this list on each report search and
        /// button2_Click sets it to null.
        /// </summary>
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE> listaLaminasReporte = new System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE>();
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE> Limp400 = new System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE>();
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.Persona> lista_persona = new System.Collections.Generic.List<Entidad.Persona>();
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.DocumentoOficial> col_Informe = new System.Collections.Generic.List<Entidad.DocumentoOficial>();
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.DocumentoAdjunto> col_DocAdjunto = new List<DocumentoAdjunto>();
        /// <summary>
        /// Server date and time read once when the form instance is created. The Load defaults, the
        /// future-date check and audit timestamp in cmdGuardar_Click, and the annulment date all
        /// reuse this single value, so it does not advance while the form stays open.
        /// </summary>
        DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Starts as an empty DocumentoOficial, so DocOficial returns a non-null object unless a
        /// caller assigns null through the setter.
        /// </summary>
        private Torbeto.Sim.Entidad.DocumentoOficial m_Documento = new DocumentoOficial();


        /// <summary>
        /// Parameterless constructor; it only builds the designer controls.
        /// </summary>
        public FrmLaminaCE()
        {
            //
            // Requerido para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
        }
        /// <summary>
        /// Stores its argument in m_b2 before InitializeComponent creates the controls.
        /// </summary>
        public FrmLaminaCE(int b3)
        {
            m_b2 = b3;

            //
            // Requerido para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
        }
        /// <summary>
        /// Stores both arguments in their fields before the controls are created.
        /// </summary>
        public FrmLaminaCE(string num1, int b1)
        {
            m_num1 = num1;
            m_b1 = b1;

            InitializeComponent();
        }
        /// <summary>
        /// Stores all five arguments in their fields before InitializeComponent runs.
        /// </summary>
        public FrmLaminaCE(string num1, string num2, string num3, string num4, int b2)
        {
            m_num1 = num1;
            m_num2 = num2;
            m_num3 = num3;
            m_num4 = num4;
            m_b2 = b2;

            InitializeComponent();
        }
        /// <summary>
        /// Exposes m_Documento for reading and replacing.
        /// </summary>
        public Torbeto.Sim.Entidad.DocumentoOficial DocOficial
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }
        /// <summary>
        /// Defaults the registration date box and the report's end-date picker to the server date.
        /// The short date pattern of the current culture is used, which is the same culture
        /// Convert.ToDateTime parses with in cmdGuardar_Click.
        /// </summary>
        private void FrmLaminaCE_Load(object sender, System.EventArgs e)
		{
            dtFecReg.Text = FechaActu.ToShortDateString();           
            ctlHasta.Text = FechaActu.ToShortDateString();  
		}

        /// <summary>
        /// Registers one LaminaCE for the procedure in txtNumTra1 after a chain of checks, each
        /// showing a message and returning on failure: the REG_NCONT_PREIMPCE permission, a prior
        /// search, procedure existence and type, an existing card print, an unused control number,
        /// an observation when the print failed, and a registration date not after today. The
        /// procedure is read before its type and print history are tested, because both use the
        /// returned Tramite.
        /// </summary>
        private void cmdGuardar_Click(object sender, System.EventArgs e)
        {                                   
            // Stops before any field is read when VerificaPermisoUsuario returns false for the
            // current operator and the REG_NCONT_PREIMPCE key.
            if (!Funciones.VerificaPermisoUsuario(Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "REG_NCONT_PREIMPCE", true, true))
                return;

            // Procedure number, individual control number and serial number must all be non-empty;
            // otherwise the else branch shows the missing-data message.
            if ((txtNumTra1.Text != "") && (ctlNroControlCE1.Text != "") && (ctlNSerieR.Text != ""))
            {
                Torbeto.Sim.Entidad.LaminaCE item = new Torbeto.Sim.Entidad.LaminaCE();
                Torbeto.Sim.Entidad.LaminaCE laminaMismoControl = new Torbeto.Sim.Entidad.LaminaCE();
                Torbeto.Sim.Entidad.LaminaCE laminaTramite = new Torbeto.Sim.Entidad.LaminaCE();
                System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE> listaLaminas = new System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE>();
                Torbeto.Sim.Entidad.Tramite cTramite = new Torbeto.Sim.Entidad.Tramite();
                System.Collections.Generic.List<Torbeto.Sim.Entidad.ImpresionRce> lImpRce = new System.Collections.Generic.List <Torbeto.Sim.Entidad.ImpresionRce>();

                //  VALIDACIONES para poder registrar
                if ((ctlNumCEr.Text == "") && (ctlCalMigR.Text == ""))
                {
                    // Card number and status sigla are filled only by btnBuscarR_Click and are
                    // both cleared after a successful save. If both are empty, no search has been
                    // done for the current entry.
                    MessageBox.Show("Presione el Botón 'BUSCAR'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The procedure is read again here, so a number typed after the search is still
                // validated.
                cTramite = Globales.ServicioRemoto.TramiteLeer(txtNumTra1.Text);
                if (cTramite == null)
                {
                    System.Windows.Forms.MessageBox.Show("El Nº de Trámite '" + txtNumTra1.Text + "' NO EXISTE ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                // Only procedure types 64 and 62 pass, matching the kinds named in the message. A
                // procedure of type 63, for example, stops here.
                if ((cTramite != null) && ((cTramite.IdTipoTramite != 64) && (cTramite.IdTipoTramite != 62)))
                {
                    System.Windows.Forms.MessageBox.Show("El Nº de Trámite '" + cTramite.NumeroTramite + "' NO es un Trámite de Duplicado de CE ó Inscripción de RCE", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }

               if ((cTramite != null))
                {
                   // Requires at least one ImpresionRce row returned by the lookup called with
                   // "C", "I" and this procedure number. A null or empty result means no card
                   // print is recorded, and the registration stops.
                   lImpRce = Globales.ServicioRemoto.ImpresionRceListarNumTram("C","I", cTramite.NumeroTramite);
                   if (lImpRce == null || lImpRce.Count == 0)
                   {
                       MessageBox.Show("Primero se debe Imprimir el Carné Extranjeria con el número de trámite '" + cTramite.NumeroTramite + "'.", "Mensaje", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                       return;                   
                   }               
                }
               #region Valida que No se pueda registrar el Nro Cont Individual Duplicado.
                // Looks up an existing record by the typed control number. It counts as a
                // duplicate only when its stored number, turned into text, equals the typed text
                // exactly.
                laminaMismoControl = Globales.ServicioRemoto.LaminaCELeer(this.ctlNroControlCE1.Text);
                if (laminaMismoControl != null)
                {
                    if (Convert.ToString(laminaMismoControl.sNumContIndivCE) == this.ctlNroControlCE1.Text)
                    {
                        MessageBox.Show("El Nº de Control Individual del C.E. '" + laminaMismoControl.sNumContIndivCE + "' ya está registrado con el Nº de trámite " + laminaMismoControl.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ctlNroControlCE1.Focus();
                        return; 
                    }
                }
                #endregion

                laminaTramite = Globales.ServicioRemoto.LaminaCELeerTramite(txtNumTra1.Text);
                // With the failed-print box checked, an empty observation blocks the save; with it
                // unchecked, this test is skipped.
                if(checkMalImpCE.Checked)
                    if (ObservacionesR.Text == "")
                    {
                        MessageBox.Show("Si hay una Impresión Fallida, debe escribir una Observación", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ObservacionesR.Focus();
                        return;
                    }

                // A date later than today's server date is rejected; today or any earlier date is
                // accepted.
                DateTime FechaAReg = Convert.ToDateTime(dtFecReg.Text);
                if (FechaAReg.Date > FechaActu.Date)
                {
                    MessageBox.Show("No se puede registrar, Error en la FECHA IMPRESIÓN", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    dtFecReg.Focus();
                    return;
                }
                                  
                // The new record is built unannulled, with an empty annulment note and no
                // annulment time. FechaAReg is the user-chosen print date and FechaActu the audit
                // time.
                item.sNumeroTramite = txtNumTra1.Text;
                item.sNumeroCE = ctlNumCEr.Text;
                item.sSiglaCalidad = ctlCalMigR.Text;
                // lblCalMigNR carries the status id set by btnBuscarR_Click. This label, the
                // control number and the serial number must each hold integer text, or
                // Convert.ToInt32 throws.
                item.nIdCalidad = System.Convert.ToInt32(lblCalMigNR.Text);
                item.sNumContIndivCE = System.Convert.ToInt32(ctlNroControlCE1.Text);
                item.sNumSerieLamina = System.Convert.ToInt32(ctlNSerieR.Text);
                item.bCEImpFallida = checkMalImpCE.Checked;
                item.dFechaHoraReg = FechaAReg;
                item.dFechaHoraAudReg = FechaActu; 
                item.sObservaciones = ObservacionesR.Text;
                item.sObservacionesAnul = "";
                item.dFechaHoraAudAnul = null;
                item.bAnulado = false;

                // After registering, the grid is reloaded from the service for the same procedure,
                // and only then are the entry fields cleared.
                Globales.ServicioRemoto.LaminaCERegistrar(item);
                MessageBox.Show("LOS DATOS HAN SIDO REGISTRADOS CORRECTAMENTE ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                listaLaminas = Globales.ServicioRemoto.LaminaCEListar(txtNumTra1.Text);
                dGdLaminaCEReg.DataSource = listaLaminas;

                //Limpiando los datos del Formulario
                txtNumTra1.Text = "";
                // Clearing the card number and status sigla makes the next save require a fresh
                // search.
                ctlNroControlCE1.Text = "";
                ctlNumCEr.Text = "";
                ctlCalMigR.Text = "";
                lblCalMigNR.Text = "";
                ctlNSerieR.Text = "";
                ObservacionesR.Text = "";
                checkMalImpCE.Checked = false;
            }
            else
            {
                if ((txtNumTra1.Text == "") || (ctlNroControlCE1.Text == "") || (ctlNSerieR.Text == ""))
                {
                    MessageBox.Show("No se puede REGISTRAR, Escriba los datos que faltan", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void cmdImprimir_Click(object sender, System.EventArgs e)
        {
           
        }
        /// <summary>
        /// Returns the name of the first printer in the station's list that has ImprimeInm set, is
        /// active, and has the same station id as Globales.EstacionActual; the loop stops at that
        /// match. With no match the result is an empty string. On an exception, the error is passed
        /// to SimException.LanzarError, and an empty string is returned if that call comes back.
        /// </summary>
        private string NombreImpresora()
        {
            try
            {

                string NombreImp = "";
                System.Collections.Generic.List<Entidad.Impresora> lImpre = Globales.ServicioRemoto.ImpresoraListarEstacionActual();
                foreach (Entidad.Impresora c in lImpre)
                {
                    if (c.ImprimeInm == true && c.Activo == true)
                    {
                        if (c.IdEstacion == Globales.EstacionActual.IdEstacion)
                        {
                            NombreImp = c.NombreImp;
                            break;

                        }
                    }
                }
                return NombreImp;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }
       }

        private bool Grabar()
        {
                  
            return true;
        }

        /// <summary>
        /// Returns false when ctlNroInterno is empty, or when the trimmed ctlNroControlCE1 text
        /// already exists as a document of any of three types whose ids come from ParametroMaestro.
        /// The lookups run in order and stop at the first one that finds it, so there are at most
        /// three remote calls.
        /// </summary>
        private bool ValidarNroInforme()
        {

            // Casting to object makes Equals compare against string.Empty, which is true only for
            // an empty box.
            if (((System.Object)ctlNroInterno.Text).Equals(string.Empty))
            {
                System.Windows.Forms.MessageBox.Show("Ingrese Nro de expediente", "Aviso:", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                ctlNroInterno.Focus();
                return false;
            }

            bool expExiste = Globales.ServicioRemoto.DocumentoOficialExiste(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_INFORMEDINM"], ctlNroControlCE1.Text.Trim());

            if (expExiste == false)
            {
                expExiste = Globales.ServicioRemoto.DocumentoOficialExiste(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_INFORME_DIN"], ctlNroControlCE1.Text.Trim());
            }

            if (expExiste == false)
            {
                expExiste = Globales.ServicioRemoto.DocumentoOficialExiste(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"], ctlNroControlCE1.Text.Trim());
            }

            if (expExiste == true)
            {
                System.Windows.Forms.MessageBox.Show("Nro de Informe Duplicado. Ingresar Nro de Informe Correcto", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Return gives false, so the key goes on to the focused control. Escape closes the form
        /// and gives true to mark the key as handled. Space and every other key give false. The
        /// base implementation is not called for any key.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case System.Windows.Forms.Keys.Return:
                    return false;
                case System.Windows.Forms.Keys.Space:
                    break;
                case System.Windows.Forms.Keys.Escape:
                    this.Close();
                    return true;
                default:
                    break;
            }
            return false;

        }

        private void btnGRABAR_Click(object sender, System.EventArgs e)
        {
        }

        private void chkNewContCEChanged(object sender, System.EventArgs e)
        {
        }

        private void chkSameContCEChanged(object sender, System.EventArgs e)
        {
        }
        
        /// <summary>
        /// Searches registrations on the annul tab, either by procedure number or by individual
        /// control number, depending on which check box is set. When neither box is set, the search
        /// is refused first. The result is stored in listaLaminasBuscadas, and the grid is bound
        /// only when it has rows.
        /// </summary>
        private void btnBuscarMod_Click(object sender, System.EventArgs e)
        {
            if ((checkBTrA.Checked == false) && (checkBNCCEA.Checked == false))
            {
                MessageBox.Show("Elija con un Check que desea Buscar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }            
            if ((txtNTramMod.Text == "")&&(checkBTrA.Checked == true))
            {
                MessageBox.Show("Escriba el Número de Trámite a Buscar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if ((txtNCCERegMod.Text == "")&&(checkBNCCEA.Checked == true))
            {
                MessageBox.Show("Escriba el Número de Control de C.E. a Buscar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Torbeto.Sim.Entidad.LaminaCE modif33 = new Torbeto.Sim.Entidad.LaminaCE();
            System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE> Limp = new System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE>();
            if (checkBTrA.Checked == true)
            {
                // listaLaminasBuscadas holds the last search result and is what the annulment button checks
                // before allowing an annulment.
                listaLaminasBuscadas = Globales.ServicioRemoto.LaminaCEListar(txtNTramMod.Text);
                if (listaLaminasBuscadas != null && listaLaminasBuscadas.Count > 0)
                {
                    dGdLaminaCEMod.DataSource = listaLaminasBuscadas;
                }
                else
                {
                    // With no results, the grid is not rebound. The search, record number and
                    // reason boxes are cleared, and listaLaminasBuscadas keeps the null or empty
                    // result.
                    MessageBox.Show("NO HAY DATOS REGISTRADOS CON EL NÚMERO DE TRÁMITE: " + txtNTramMod.Text, "Mensaje", MessageBoxButtons.OK);
                    txtNCCERegMod.Text = "";
                    txtNCCEModMod.Text = "";
                    txtMotivo1.Text = "";
                }
                
            }
            else if (checkBNCCEA.Checked == true)
            {
                // The control number box must hold integer text, or Convert.ToInt32 throws.
                listaLaminasBuscadas = Globales.ServicioRemoto.LaminaCEListNumIndCont(Convert.ToInt32(txtNCCERegMod.Text));
                
                if (listaLaminasBuscadas != null && listaLaminasBuscadas.Count > 0)
                {
                    dGdLaminaCEMod.DataSource = listaLaminasBuscadas;
                }
                else
                {
                    MessageBox.Show("NO HAY DATOS REGISTRADOS CON EL NÚMERO DE CONTROL: " + txtNCCERegMod.Text, "Mensaje", MessageBoxButtons.OK);
                    txtNCCERegMod.Text = "";
                    txtNCCEModMod.Text = "";
                    txtMotivo1.Text = "";
                }
            }
        }

        private void groupBox4_Enter(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Annuls the single registration whose number is in txtNCCEModMod. It first checks the
        /// ANUL_RCONT_PREIMPCE permission, a filled search box for the active mode, a chosen record
        /// number, a non-empty prior search and a reason, and then asks for Yes/No confirmation
        /// before the remote call.
        /// </summary>
        private void btnModificarMod_Click(object sender, System.EventArgs e)
        {
            if (!Funciones.VerificaPermisoUsuario(Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "ANUL_RCONT_PREIMPCE", true, true))
                return;

            Torbeto.Sim.Entidad.LaminaCE item    = new Torbeto.Sim.Entidad.LaminaCE();
            Torbeto.Sim.Entidad.LaminaCE item20  = new Torbeto.Sim.Entidad.LaminaCE();
            Torbeto.Sim.Entidad.LaminaCE item123 = new Torbeto.Sim.Entidad.LaminaCE();
            System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE> Limp = new System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE>();

            if (txtNTramMod.Text == "" && checkBTrA.Checked == true)
            { 
                 MessageBox.Show("Escriba el Número de Trámite que va Anular", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                 txtNTramMod.Focus();
                 return;
            }
            if (txtNCCERegMod.Text == "" && checkBNCCEA.Checked == true)
            { 
                MessageBox.Show("Escriba el Número Control Indiv. CE que va Anular", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtNCCERegMod.Focus();
                return;
            }
            // txtNCCEModMod holds the registration number passed to LaminaCEAnularIndReg; it is
            // separate from the searched control number in txtNCCERegMod.
            if (txtNCCEModMod.Text == "")
            {
                MessageBox.Show("Debe Elegir el Número de Registro que va a eliminar", "Mensaje", MessageBoxButtons.OK);
                txtNCCEModMod.Focus();
                return;
            }
            // Annulment needs a prior successful search; clearing or switching the search mode
            // sets listaLaminasBuscadas to null and blocks it.
            if (listaLaminasBuscadas == null || listaLaminasBuscadas.Count == 0)
            {
                MessageBox.Show("No se puede Anular, sino tiene un Nº de Control Indiv. C.E. Registrado", "Mensaje", MessageBoxButtons.OK);
                return;
            }
            if ((txtMotivo1.Text == ""))
            {
                MessageBox.Show("Debe escribir el Motivo de la Anulación", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtMotivo1.Focus();
                return;
            }

            if (txtNCCEModMod.Text != "")
            {
                if (MessageBox.Show("Esta Seguro que los Datos del 'Nº Registro: " + txtNCCEModMod.Text + "' es el que desea Anular?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The annulment is stored with the reason text and FechaActu, the server time
                    // captured when the form was created.
                    Globales.ServicioRemoto.LaminaCEAnularIndReg(Convert.ToInt32(txtNCCEModMod.Text), txtMotivo1.Text, FechaActu);
                    MessageBox.Show("Registro Anulado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The grid is emptied and the same search is repeated in the active mode, so
                    // it shows the service's current rows. If no check box is set, neither branch
                    // runs and the grid stays unbound.
                    if (checkBTrA.Checked == true)
                    {
                        dGdLaminaCEMod.DataSource = null;
                        listaLaminasBuscadas = Globales.ServicioRemoto.LaminaCEListar(txtNTramMod.Text);
                        if (listaLaminasBuscadas.Count > 0)
                        {
                            dGdLaminaCEMod.DataSource = listaLaminasBuscadas;
                        }
                    }                        
                    else if (checkBNCCEA.Checked == true)
                    {
                        dGdLaminaCEMod.DataSource = null;
                        listaLaminasBuscadas = Globales.ServicioRemoto.LaminaCEListNumIndCont(Convert.ToInt32(txtNCCERegMod.Text));
                        if (listaLaminasBuscadas != null)
                        {
                            dGdLaminaCEMod.DataSource = listaLaminasBuscadas;
                        }
                    }
                    // Clearing the record number and reason forces a new choice and reason for the
                    // next annulment; the search box and its results stay.
                    txtNCCEModMod.Text = "";
                    txtMotivo1.Text = "";
                }
            }
        }

        /// <summary>
        /// Closes the form; btnSalir3, cmdSalir22 and button1 do the same.
        /// </summary>
        private void btnSalir2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnSalir3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the annul tab's search boxes, record number, reason and grid.
        /// </summary>
        private void btnLimpiar1_Click(object sender, System.EventArgs e)
        {
           
            txtNTramMod.Text = "";
            txtNCCERegMod.Text = ""; 
            txtNCCEModMod.Text = "";
            dGdLaminaCEMod.DataSource = null;
            txtMotivo1.Text = "";
            listaLaminasBuscadas = null;
        }

        private void cmdSalir22_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the register tab, including the second to fourth procedure and control boxes, and
        /// unbinds the registration grid. With the card number and sigla empty, cmdGuardar_Click
        /// will ask for a new search.
        /// </summary>
        private void btnLimpiar22_Click(object sender, System.EventArgs e)
        {
            txtNumTra1.Text = "";
            txtNumTra2.Text = "";
            txtNumTra3.Text = "";
            txtNumTra4.Text = "";
            ctlNroControlCE1.Text = "";
            ctlNroControlCE2.Text = "";
            ctlNroControlCE3.Text = "";
            ctlNroControlCE4.Text = "";
            ctlNumCEr.Text = "";
            ctlCalMigR.Text = "";
            ctlNroControlCE1.Text = "";
            ctlNSerieR.Text = "";
            ObservacionesR.Text = "";
            checkMalImpCE.Checked = false;
            dGdLaminaCEReg.DataSource = null;
            
        }

        /// <summary>
        /// Builds the daily report for the date in ctlHasta. It asks the service for records
        /// between midnight of the previous day and midnight of the following day, binds them to
        /// the report grid and derives three totals. For ctlHasta on the 10th, the call passes the
        /// 9th at 00:00 and the 11th at 00:00; which rows fall in that span is up to the service.
        /// </summary>
        private void ListarExp()
        {

            listaLaminasReporte = null;
            DateTime fechaINI;

            int CantCEMal;
            int CEImp;
            int CantCEEntreg;

            DateTime fechaSeleccionada = ctlHasta.Value.Date;
            fechaINI = fechaSeleccionada.Date;
            listaLaminasReporte = Globales.ServicioRemoto.LaminaCEListarxDias(((System.DateTime)this.ctlHasta.Value).AddDays(-1).Date, ((System.DateTime)this.ctlHasta.Value).AddDays(1).Date);
             dGdLaminaCERep.DataSource = listaLaminasReporte;

            if (listaLaminasReporte == null || listaLaminasReporte.Count == 0)
            {
                MessageBox.Show("No existe datos registrados con la Fecha: " + fechaINI.ToShortDateString() + ".", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // A null result is replaced by an empty list so the counting below can still run.
                if (listaLaminasReporte == null)
                    listaLaminasReporte = new System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE>();
            }
            #region VERIFICA LAS CE FALLIDAS
            CantCEMal = 0;
            // When the service returns null or an empty list, the message above is shown and all
            // three totals come out as zero.
            foreach (Torbeto.Sim.Entidad.LaminaCE lamina in listaLaminasReporte)
            {
                if (lamina.bCEImpFallida == true)
                {
                    CantCEMal = CantCEMal + 1;
                }
            }
            // Failed is the number of rows with bCEImpFallida set, printed is all rows, and
            // delivered is printed minus failed. For 12 rows with 3 failed, the boxes show 3, 12
            // and 9.
            this.txtCantCEMal.Text = Convert.ToString(CantCEMal);
            this.txtCEImp.Text = Convert.ToString(listaLaminasReporte.Count);
            CEImp = listaLaminasReporte.Count;
            CantCEEntreg = CEImp - CantCEMal;
            this.txtCEEntreg.Text = Convert.ToString(CantCEEntreg);
            #endregion
        }

        /// <summary>
        /// Clears the report tab: the grid, the stored report list, the three totals and the
        /// observation box.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            dGdLaminaCERep.DataSource = null;
            listaLaminasReporte = null;
            txtCantCEMal.Text = ""; ;
            txtCEEntreg.Text = "";
            txtCEImp.Text = "";
            ObservReport.Text = "";
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }        
        
        /// <summary>
        /// Looks up the procedure typed in txtNumTra1 and fills the card number, status sigla and
        /// status id that cmdGuardar_Click needs, then shows that procedure's existing
        /// registrations. After trimming, a six-character entry is refused and a seven-character
        /// one goes on to the lookups.
        /// </summary>
        private void btnBuscarR_Click(object sender, System.EventArgs e)
        {            
           
             
            System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE> listaLaminas = new System.Collections.Generic.List<Torbeto.Sim.Entidad.LaminaCE>();
            System.Collections.Generic.List<Torbeto.Sim.Entidad.Persona> lPerContulta = new System.Collections.Generic.List<Torbeto.Sim.Entidad.Persona>();
            Torbeto.Sim.Entidad.CalidadMigratoria cCalidadMigra = new Torbeto.Sim.Entidad.CalidadMigratoria();
            System.Collections.Generic.List<Torbeto.Sim.Entidad.CarnetExtranjeria> lCarnet = new System.Collections.Generic.List<Torbeto.Sim.Entidad.CarnetExtranjeria>();
                        
            if (this.txtNumTra1.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el Número de Expediente a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumTra1.Focus();
                return;
            }
            if (this.txtNumTra1.Text.Trim().Length <7)
            {
                MessageBox.Show("El Número de Expediente debe de tener como mínimo 7 caracteres.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumTra1.Focus();
                return;
            }
            //  VALIDACIONES para saber si es un Expediente valído

                Torbeto.Sim.Entidad.Tramite cTramite = new Torbeto.Sim.Entidad.Tramite();
                cTramite = Globales.ServicioRemoto.TramiteLeer(txtNumTra1.Text);
                if (cTramite == null)
                {
                    System.Windows.Forms.MessageBox.Show("El Nº de Trámite '" + txtNumTra1.Text + "' NO EXISTE ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    txtNumTra1.Text = "";
                    txtNumTra1.Focus();
                    return;
                }
                // These are the same existence and type 64 or 62 checks as the save path, but here
                // a failing number is also erased from the box.
                if ((cTramite != null) && ((cTramite.IdTipoTramite != 64) && (cTramite.IdTipoTramite != 62)))
                {
                    System.Windows.Forms.MessageBox.Show("El Nº de Trámite '" + cTramite.NumeroTramite + "' NO es un Trámite de Duplicado de CE ó Inscripción de RCE", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    txtNumTra1.Text = "";
                    txtNumTra1.Focus();
                    return;
                }
             lPerContulta = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(txtNumTra1.Text);
             // The first person on the procedure supplies card number and migratory status;
             // the card number is left empty if that person has no card.
             if (lPerContulta.Count > 0)
            {
                lCarnet = Globales.ServicioRemoto.CarnetExtranListarporPerso(lPerContulta[0].IdPersona);
                ctlNumCEr.Text = (lCarnet != null && lCarnet.Count > 0) ? lCarnet[0].NumeroCarnet : "";
                // The first person's status id selects the migratory status whose Sigla is shown.
                // The raw id goes to lblCalMigNR, which cmdGuardar_Click converts to an integer.
                cCalidadMigra = Globales.ServicioRemoto.CalidadMigratoriaLeer(lPerContulta[0].IdCalidad);
                ctlCalMigR.Text = cCalidadMigra.Sigla;
                lblCalMigNR.Text = Convert.ToString(lPerContulta[0].IdCalidad);
               
                //-----Verifica parte como Lista
                listaLaminas = Globales.ServicioRemoto.LaminaCEListar(txtNumTra1.Text);
                this.dGdLaminaCEReg.DataSource = listaLaminas;    
            }
            else
             {
                // An empty person list leaves the card number, sigla and grid from any earlier
                // search as they were.
                MessageBox.Show("No existe el Número de Expediente que escribió", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumTra1.Focus();
             }
        }

        /// <summary>
        /// Setting checkBNCCEA to false raises its handler, which acts only when its box is
        /// checked, so the two handlers do not trigger each other in a loop. Choosing search by
        /// procedure enables only the procedure box and empties both search boxes, the grid, the
        /// record number and the reason. Unchecking does nothing, so both boxes can end up
        /// unchecked, which btnBuscarMod_Click reports.
        /// </summary>
        private void checkBTrA_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBTrA.Checked == true)
            {
                checkBNCCEA.Checked = false;
                this.txtNTramMod.Enabled = true;
                this.txtNCCERegMod.Enabled = false;
                txtNTramMod.Text = "";
                txtNCCERegMod.Text = "";
                dGdLaminaCEMod.DataSource = null;
                txtNTramMod.Focus();
                listaLaminasBuscadas = null;
                txtNCCEModMod.Text = "";
                txtMotivo1.Text = "";
            }            
        }

        /// <summary>
        /// Works like checkBTrA_CheckedChanged for searching by individual control number: only
        /// txtNCCERegMod is enabled, and the same fields are cleared.
        /// </summary>
        private void checkBNCCEA_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBNCCEA.Checked == true)
            {
                checkBTrA.Checked = false;
                this.txtNTramMod.Enabled = false;
                this.txtNCCERegMod.Enabled = true;
                txtNTramMod.Text = "";
                txtNCCERegMod.Text = "";
                dGdLaminaCEMod.DataSource = null;
                txtNCCERegMod.Focus();
                listaLaminasBuscadas = null;
                txtNCCEModMod.Text = ""; 
                txtMotivo1.Text = "";
            }
        }

        /// <summary>
        /// Report search button; all of the work is done in ListarExp.
        /// </summary>
        private void btnBuscarRep_Click(object sender, System.EventArgs e)
        {
            ListarExp();
        }
       
	}
}
