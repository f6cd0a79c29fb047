/*
 * Runs one immigration process of the TRAS_SELLOS_TU type through its stages and records the new
 * travel document, which is either a passport ("PAS") or a safe-conduct ("SLV"). Loading a process
 * raises TramiteCargado. That handler refreshes the process through CargarDatosAdicionales and
 * then turns the number box, the Grabar button and the mail checkbox on or off according to the
 * current stage (12 or 65), its state ("I" or "F") and the process state ("P" or "A").
 * Stage-approval events from UserTramite and UserEtapas check and update the same fields. When
 * stage 65 finishes and the process reads back as "A", the person's document records are updated
 * and a PDF certificate is built, passed to the remote service, and mailed to the representative
 * or the beneficiary. The handlers share tramiteInmActual, m_etapaActual, m_persona,
 * m_representante and tipoDocumentoReq, so CargarDatosAdicionales has to run before anything reads
 * m_persona or the representative.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Comun;
using System.IO;
using CrystalDecisions.Shared;
using System.Text.RegularExpressions;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmTrasladoSellosTurista : Form
    {


        /// <summary>
        /// Read from the remote service once, when the form is built. This date is stored with
        /// saved document numbers, and it is the date printed on the certificate for as long as the
        /// form stays open.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();

        /// <summary>
        /// Process type as an int. CargarDatosAdicionales receives this value from the stage
        /// handlers, so its TRAS_SELLOS_TU case always matches on those paths.
        /// </summary>
        int m_tipoTramite = (int)Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_SELLOS_TU;

        /// <summary>
        /// Both constructors overwrite this initial value. The parameterless one sets it to null,
        /// which Load reads as "search first". An empty string passed to the other constructor
        /// takes the non-null branch.
        /// </summary>
        string numTramite = "";
        /// <summary>
        /// Set only around the programmatic Checked = true in GenerarConstTrasladoSellos. This
        /// keeps the CheckedChanged handler from asking for confirmation and generating the
        /// certificate a second time.
        /// </summary>
        private bool m_marcandoEnvio = false;
        /// <summary>
        /// Requirement id that btnMostrarDocumentoNuevo matches against IdRequisito, and that
        /// GeneraDocumento uses to pick the file name. CargarDatosAdicionales changes it to 285 for
        /// "SLV" processes, and nothing in this form sets it back.
        /// </summary>
        int tipoDocumentoReq = 284;


        /// <summary>
        /// Used when the process is not known in advance. Load then opens the process search
        /// straight away.
        /// </summary>
        public FrmTrasladoSellosTurista()
        {
            this.numTramite = null;
            InitializeComponent();
        }
        /// <summary>
        /// Used when the caller already has a process number. Load then rebuilds userTramite1 so
        /// that it starts on that process.
        /// </summary>
        public FrmTrasladoSellosTurista(string numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }
               

        /// <summary>
        /// Association in the beneficiary control starts disabled. It is enabled only by the stage
        /// 12 "I" case in TramiteCargado.
        /// </summary>
        private void FrmTrasladoSellosTurista_Load(object sender, EventArgs e)
        {

            userBeneficiario1.HabilitaAsocBen(false);
            // A null numTramite means the form was opened without a process number, so the search
            // starts at once.
            if (numTramite == null)
            {
                // Calls the search button's handler directly, as if the user had clicked it.
                // Choosing a process then raises TramiteCargado.
                userTramite1.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {



                // The designer instance has no process number, so it is swapped for one built with
                // numTramite. The new instance carries none of the designer's handlers, so all four are
                // attached again, at the designer's location.
                tabPage1.Controls.Remove(userTramite1);
                userTramite1 = new UserTramite(numTramite,Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_SELLOS_TU);
                userTramite1.EtapasAprobar += new UserTramite.CargaEtapasAprobar(userTramite1_EtapasAprobar);
                userTramite1.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(userTramite1_EtapasRegistrar);
                userTramite1.LimpiarControles += new UserTramite.LimpiarControlesDelegate(userTramite1_LimpiarControles);
                userTramite1.TramiteCargado += new UserTramite.TramiteInmDelegate(userTramite1_TramiteCargado);

                // Same position as the designer gives the control, so the page layout does not
                // change after the swap.
                userTramite1.Location = new Point(6, 6);
                tabPage1.Controls.Add(userTramite1);
            }
        }

        private Torbeto.Sim.Entidad.TramiteInm m_tramiteInm;
        /// <summary>
        /// Representative loaded by CargarDatosAdicionales. It is null when the process has none,
        /// which also disables the Ver Ficha button.
        /// </summary>
        private Torbeto.Sim.Entidad.Agregado m_representante;
        /// <summary>
        /// Person loaded at the end of CargarDatosAdicionales. The stage 12 check, the attachments
        /// dialog and the certificate's name line all read it, so it must be loaded before any of
        /// them runs.
        /// </summary>
        private Torbeto.Sim.Entidad.Persona m_persona;
        /// <summary>
        /// Current stage of the process. It is read again after every approval or registration,
        /// because its IdEtapa and Estado decide whether the number can be edited and saved.
        /// </summary>
        private Torbeto.Sim.Entidad.EtapaTramiteInm m_etapaActual;
        private List<Torbeto.Sim.Entidad.EtapaTramiteInm> m_listaEtapaTramite;
        private List<Torbeto.Sim.Entidad.Pagos> m_listaPagos;        
        private bool m_modificarDatosBen;
        private bool m_multa;
        private int m_diasMulta;

        /// <summary>
        /// Selecting fires before the tab changes, so SelectedTab is still the page being left.
        /// Each case therefore runs when the user moves away from that page, not when the page is
        /// entered.
        /// </summary>
        private void TabTrasSellos_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (this.TabTrasSellos.SelectedTab.Name)
            {
                case "tabPage1":

                     // Leaving the main page reloads the stages and replays TramiteCargado through
                     // ActualizarTramite. The enabling rules then reflect any change made on the
                     // main page.
                     if (this.tramiteInmActual != null)
                    {
                        this.userTramite1.CargarEtapas(this.tramiteInmActual);
                        ActualizarTramite();

                    }
                    break;
                case "tabPage2":
                    if (this.tramiteInmActual != null)
                    {
                        this.userEtapas1.CargarEtapas(this.tramiteInmActual);
                        ActualizarTramite();
                    }
                    else
                    {
                        // Without a process there are no stages or payments to show, so selection
                        // falls back to the first page and a warning is shown.
                        TabTrasSellos.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                   
                    // Any process state other than "P" makes the tramite, beneficiary, stage and
                    // payment controls read-only.
                    if (this.tramiteInmActual != null && this.tramiteInmActual.EstadoActual != "P")
                    {
                        this.userTramite1.ActivarControlesporEstado(false);
                        this.userBeneficiario1.ActivarControlesporEstado(false);
                        this.userEtapas1.ControlEtapaModoLectura(true);
                        this.userPagos1.ControlPagoModoLectura(true);
                    }
                    break;
                case "tabPage3":
                    if (this.tramiteInmActual != null)
                    {
                        // Loads the process's payments. The "R", false and 0 arguments are passed
                        // as they stand to UserPagos.
                        this.userPagos1.CargarPagos(this.tramiteInmActual, "R", false, 0);
                    }
                    else
                    {
                        TabTrasSellos.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                   
                    break;
            }

        }

        /// <summary>
        /// Opens the representative's record. It needs both a loaded process and an
        /// IdRepresentante, and it uses m_representante as loaded by CargarDatosAdicionales.
        /// </summary>
        private void cmdFichaAgregado_Click(object sender, EventArgs e)
        {
            if (this.tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede puede ver ficha",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!this.tramiteInmActual.IdRepresentante.HasValue)
            {
                MessageBox.Show("No existe ningun Representante asociado,\r\n No puede puede ver ficha",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The form is opened modally with true as its second argument, and the representative
            // object is passed as it stands.
            Torbeto.Sim.Interfaz.Comun.FrmRegAgregado frm = new Torbeto.Sim.Interfaz.Comun.FrmRegAgregado(this.m_representante, true);
            frm.ShowDialog();
        }




        /// <summary>
        /// Saves the number typed for the new document. The remote call is what persists it; the
        /// form's copy of the process is not re-read here, so NroDocSalida on that copy stays
        /// unchanged until the next ActualizarTramite.
        /// </summary>
        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            if (this.tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar a una persona",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An empty box does nothing and shows no message. Text with only spaces passes this
            // check and is saved after Trim as an empty number.
            if (this.ctlPasaporteNuevo.Text != "")
            {

                // The process's IdDocSalida chooses the document type. "SLV" saves a safe-conduct,
                // and any other value saves a passport. A null NroDocSalida on the process decides
                // between the "save" and the "modify" question.
                if (!this.tramiteInmActual.IdDocSalida.Equals("SLV"))
                {
                    if (MessageBox.Show((this.tramiteInmActual.NroDocSalida == null ? "Desea guardar datos del nuevo pasaporte?" : "Confirma que desea modificar datos del nuevo pasaporte?"), "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Sends the process number, the type "PAS", the trimmed number and the
                        // form's construction-time date to the remote service.
                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(this.tramiteInmActual.NumeroTramite, "PAS", this.ctlPasaporteNuevo.Text.Trim(), this.m_fechaActual);
                    }
                }
                else
                {
                    if (MessageBox.Show((this.tramiteInmActual.NroDocSalida == null ? "Desea guardar datos del nuevo Salvoconducto?" : "Confirma que desea modificar datos del nuevo Salvoconducto?"), "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(this.tramiteInmActual.NumeroTramite, "SLV", this.ctlPasaporteNuevo.Text.Trim(), this.m_fechaActual);
                    }
                }
                
            }
 
        }

        /// <summary>
        /// Clears everything tied to the loaded process. With tramiteInmActual null, the other
        /// handlers stop early. ReadOnly and a disabled Grabar match the designer defaults.
        /// </summary>
        private void userTramite1_LimpiarControles(object sender, ref bool Cancelar)
        {

            this.userBeneficiario1.LimpiarControlBeneficiario();
            this.userEtapas1.LimpiarControlEtapas();
            this.userTramite1.ActivarControlesporEstado(true);
            this.userBeneficiario1.ActivarControlesporEstado(true);
            this.userBeneficiario1.InicializarVariablesBeneficiario();
            this.userBeneficiario1.HabilitaAsocBen(false);
            this.userEtapas1.InicializarVariablesEtapas();
            this.userPagos1.InicializarVariablesPagos();
            // This is the field. The TramiteCargado handler has a parameter with the same name
            // that hides it inside that method.
            this.m_tramiteInm = null;
            this.m_representante = null;
            this.m_persona =null;
            this.m_etapaActual= null;
            this.m_listaEtapaTramite=null;
            this.m_listaPagos=null;        
            this.m_modificarDatosBen=false;
            this.m_multa=false;
            this.m_diasMulta=0;
           
            tramiteInmActual = null;
            v_tramite = null;
            this.ctlPasaporteNuevo.ReadOnly = true;
            this.cmdGrabar.Enabled = false;
            this.ctlPasaporteNuevo.Text = "";
            this.ctlRepApellidoNombre.Text = "";
            this.ctlDocRep.Text = "";
            this.ctlCodNacRep.Text = "";
            this.ctlNacRep.Text = "";
            this.ActivarControles(false);
            
        }

        /// <summary>
        /// The process the form is working on. Every handler that needs a process checks it for
        /// null first. CargarDatosAdicionales and ActualizarTramite replace it with fresh reads
        /// from the service.
        /// </summary>
        Torbeto.Sim.Entidad.TramiteInm tramiteInmActual;
        /// <summary>
        /// Holds the process last passed up by the beneficiary control. LimpiarControles clears it.
        /// </summary>
        Torbeto.Sim.Entidad.TramiteInm v_tramite;
       
        /// <summary>
        /// Runs when userTramite1 loads a process, and again from ActualizarTramite. Stage 12 "I"
        /// allows beneficiary association only. Stage 12 "F" and stage 65 "I" open the number for
        /// editing and saving. Stage 65 "F" locks it. Any state other than "P" then locks
        /// everything.
        /// </summary>
        private void userTramite1_TramiteCargado(object sender, Torbeto.Sim.Entidad.TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            if (tramiteInmActual != null)
            {
                
                // The beneficiary control receives the process before the stage is read, so it
                // shows the person whatever the stage turns out to be.
                this.userBeneficiario1.CargarDatosPersona(tramiteInmActual);
                // Read from the copy passed in, before CargarDatosAdicionales replaces
                // tramiteInmActual with a fresh read. The state checks further down therefore
                // use the re-read values.
                this.m_etapaActual = this.userEtapas1.EtapaActual(tramiteInmActual);
                this.userBeneficiario1.CargarEtapa(m_etapaActual);                
                // Must come before the stage checks. It loads the representative and the person,
                // re-reads the process, and fills the number box from NroDocSalida.
                this.CargarDatosAdicionales(tramiteInmActual.IdTipoTramite);

                // Stage 12 with state "I" enables only beneficiary association. State "F" enables
                // saving the number. Any other state leaves the controls unchanged.
                if (this.m_etapaActual.IdEtapa == 12)
                {
                    if (this.m_etapaActual.Estado == "I")
                    {
                        cmdGrabar.Enabled = false;
                        this.ctlPasaporteNuevo.ReadOnly = true;
                        userBeneficiario1.HabilitaAsocBen(true);

                    }
                    else if (this.m_etapaActual.Estado == "F")
                    {
                        cmdGrabar.Enabled = true;
                        this.ctlPasaporteNuevo.ReadOnly = false;
                    }

                }

                // Stage 65 with state "I" allows editing and saving, and state "F" locks the
                // number. This stage and process state "A" are also the only case in this handler
                // that enables the mail checkbox.
                if (this.m_etapaActual.IdEtapa == 65)
                {

                    if (this.m_etapaActual.Estado == "I")
                    {
                        cmdGrabar.Enabled = true;
                        this.ctlPasaporteNuevo.ReadOnly = false;

                    }
                    else if (this.m_etapaActual.Estado == "F")
                    {
                        cmdGrabar.Enabled = false;
                        this.ctlPasaporteNuevo.ReadOnly = true;
                    
                    }

                    // Reads the mail record with first argument 1. If mail has already been sent,
                    // the box is locked on. That assignment raises CheckedChanged, which reads the
                    // same record, finds bEnvioEmail true and does nothing more. Otherwise the box
                    // is enabled for the user to send.
                    if (this.tramiteInmActual.EstadoActual.Equals("A"))
                    {
                        TramiteEnvioCorreo temCorreo = null;
                        temCorreo = Globales.ServicioRemoto.ObtenerTramiteEnvioCorreo(1, this.tramiteInmActual.NumeroTramite, this.tramiteInmActual.IdTipoTramite);
                        if (temCorreo != null && temCorreo.bEnvioEmail)
                        {
                            chkEnviarTraslaSelloTu.Enabled = false;
                            chkEnviarTraslaSelloTu.Checked = true;
                        }
                        else
                        {
                            chkEnviarTraslaSelloTu.Enabled = true;
                        }
                    }
                }



                // Any state other than "P" turns off both group boxes, the stage editing, the
                // tramite controls and beneficiary association. This overrides whatever the stage
                // checks above enabled.
                if (this.tramiteInmActual.EstadoActual != "P")
                {

                    this.ActivarControles(false);
                    userEtapas1.ControlEtapaModoLectura(true);
                    userTramite1.ActivarControlesporEstado(false);
                    userBeneficiario1.HabilitaAsocBen(false);
                    userEtapas1.RetroEMostrar(false);
                }
                if (this.tramiteInmActual.EstadoActual == "P")
                {
                    userEtapas1.RetroEMostrar(true);
                }

            }

        }

        /// <summary>
        /// Only keeps the process that the beneficiary control reports. Nothing else on the form
        /// changes.
        /// </summary>
        private void userBeneficiario1_TramiteCargado(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm)
        {

            this.v_tramite = tramiteInm;

        }
        
        

        /// <summary>
        /// Registration of a stage from the stages page is not checked here. Cancelar is left as it
        /// is.
        /// </summary>
        private void userEtapas1_EtapasRegistrar(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm,
            Torbeto.Sim.Entidad.EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {

        }


        /// <summary>
        /// Runs after a stage is registered from the stages page. It checks m_etapaActual, not the
        /// etapaActual argument, so it acts on the stage that the form last read.
        /// </summary>
        private void userEtapas1_EtapasRegistro(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm,
            Torbeto.Sim.Entidad.EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // After stage 12 reaches "F", the groups are turned on and the number can be typed and
            // saved, while the beneficiary controls are locked.
            if (this.m_etapaActual.IdEtapa == 12)
            {
                if (this.m_etapaActual.Estado == "F")
                {
                    this.ActivarControles(true);
                    cmdGrabar.Enabled = true;
                    this.ctlPasaporteNuevo.ReadOnly = false;
                    userBeneficiario1.ActivarControlesporEstado(false);
                }
            }
        }


        /// <summary>
        /// Setting Cancelar to true vetoes the approval when validarEtapas rejects the stage being
        /// approved.
        /// </summary>
        private void userEtapas1_EtapasAprobar(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm,
            Torbeto.Sim.Entidad.EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {          
            if (!this.validarEtapas(etapaActual))
            {
                Cancelar = true;
            }
        }

        /// <summary>
        /// Runs after a stage is approved from the stages page. If stage 65 is now finished and the
        /// re-read process is "A", the person's document records are brought up to date and the
        /// certificate is built.
        /// </summary>
        private void userEtapas1_EtapasAprobo(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm, 
            Torbeto.Sim.Entidad.EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // The stage is read again here because the approval has just changed it.
            this.m_etapaActual = this.userEtapas1.EtapaActual(this.tramiteInmActual);

           
            Boolean existeDoc = false;
            // Stage 12 finished: the number can be saved and the beneficiary controls become
            // read-only.
            if (this.m_etapaActual.IdEtapa == 12)
            {
                if (this.m_etapaActual.Estado == "F")
                {
                    cmdGrabar.Enabled = true;
                    this.userBeneficiario1.ActivarControlesporEstado(false);
                }
            }
            // Stage 65 finished: saving is turned off and the person's documents of the process's
            // type are compared with the new number.
            if (this.m_etapaActual.IdEtapa == 65)
            {
                if (this.m_etapaActual.Estado == "F")
                {
                    cmdGrabar.Enabled = false;

                    // Every document the person has. Only the entries that match the chosen type,
                    // "PAS" or "SLV", are handled below.
                    List<DocPersona> listaDocumentos = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(this.tramiteInmActual.IdPersona);

                    // Passport branch. Each "PAS" entry is sent to DocumentoPersonaActualizarNum
                    // with its own number as both old and new value and false as the last
                    // argument.
                    if (!this.tramiteInmActual.IdDocSalida.Equals("SLV"))
                    {
                        foreach (DocPersona dp in listaDocumentos)
                        {
                            if (dp.IdDocumento == "PAS")
                            {
                                //Actualizamos numero doc
                                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoPersonaActualizarNum(this.tramiteInmActual.IdPersona, "PAS", dp.Numero, dp.Numero,false);                                
                                // Only the process value is trimmed; dp.Numero is compared as
                                // stored. For example, entries "A1" and "B2" against NroDocSalida
                                // " B2 " give a match on "B2", so existeDoc is true.
                                if (dp.Numero == this.tramiteInmActual.NroDocSalida.Trim())  
                                {
                                    existeDoc = true;
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        foreach (DocPersona dp in listaDocumentos)
                        {
                            if (dp.IdDocumento == "SLV")
                            {
                                //Actualizamos numero doc
                                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoPersonaActualizarNum(this.tramiteInmActual.IdPersona, "SLV", dp.Numero, dp.Numero, false);                                
                                if (dp.Numero == this.tramiteInmActual.NroDocSalida.Trim())
                                {
                                    existeDoc = true;
                                }
                                
                            }
                        }
                    }
                    

                    //actualizamos datos del beneficiario
                    Torbeto.Sim.Entidad.TramiteInm tramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);

                    // The process is re-read so that the decision uses the state after this
                    // approval, not the form's older copy.
                    if (tramite.EstadoActual == "A")
                    {
                        // Records the mail for this process with first argument 2, before the
                        // document updates and before the certificate.
                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.RegistrarTramiteEnvioCorreo(2, this.tramiteInmActual.NumeroTramite, this.tramiteInmActual.IdTipoTramite);
                        if (tramiteInmActual.IdDocSalida.Equals("SLV"))
                        {
                            // A number that none of the person's documents carries is registered
                            // as a new document. A number already present is updated instead, this
                            // time with true as the last argument.
                            if (!existeDoc)
                                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRegistrar(this.tramiteInmActual.IdPersona, "SLV", this.tramiteInmActual.NroDocSalida.Trim(), true);

                            if (existeDoc)
                                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoPersonaActualizarNum(this.tramiteInmActual.IdPersona, "SLV", this.tramiteInmActual.NroDocSalida.Trim(), this.tramiteInmActual.NroDocSalida.Trim(), true);
                            
                            // Finally, the new number of the same type becomes the person's
                            // identity document.
                            Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.PersonaActualizaDocumentoIdentidad(this.tramiteInmActual.IdPersona, "SLV", this.tramiteInmActual.NroDocSalida.Trim());
                        }
                        else
                        {
                            if (!existeDoc)
                                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRegistrar(this.tramiteInmActual.IdPersona, "PAS", this.tramiteInmActual.NroDocSalida.Trim(), true);

                            if (existeDoc)
                                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoPersonaActualizarNum(this.tramiteInmActual.IdPersona, "PAS", this.tramiteInmActual.NroDocSalida.Trim(), this.tramiteInmActual.NroDocSalida.Trim(), true);

                            Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.PersonaActualizaDocumentoIdentidad(this.tramiteInmActual.IdPersona, "PAS", this.tramiteInmActual.NroDocSalida.Trim());

                        }
                        
                        // tramiteInmActual is the copy read before this approval, while tramite
                        // was just re-read. The certificate is built only when the form's copy
                        // still showed "P" and the fresh read shows "A", that is, when this
                        // approval moved the process out of "P".
                        if (tramiteInmActual.EstadoActual == "P")
                        {
                            this.GenerarConstTrasladoSellos();
                        }

                    }

                }

            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Opens the route sheet for the loaded process. Without a process the click does nothing.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (this.tramiteInmActual != null)
            {
                FrmHojaRuta frm = new FrmHojaRuta(this.tramiteInmActual);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the requirements dialog for the process after refreshing it.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (this.tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The refresh goes through TramiteCargado and CargarDatosAdicionales, so m_persona is
            // read again before its IdCalidad is used below.
            this.ActualizarTramite();
            // An empty IdPersona means no person is linked to the process yet, and then the dialog
            // is not opened.
            if (this.tramiteInmActual.IdPersona != Guid.Empty)
            {
                FrmRequisito frm = new FrmRequisito(this.tramiteInmActual.NumeroTramite, this.m_persona.IdCalidad, false);
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Asocie el tramite a una persona",
                  "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Loads the representative, re-reads the process, sets up the passport or safe-conduct
        /// labels, shows the stored number and loads the person. Only the TRAS_SELLOS_TU type gets
        /// past the switch.
        /// </summary>
        private void CargarDatosAdicionales(int TipoTra)
        {
            switch (TipoTra)
            {
                // For any other type the method returns at once, and none of the fields or
                // controls change.
                case (int)Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_SELLOS_TU:
                    break;
                default:
                    return;

            }
            // The representative is read from the process copy held before the re-read on the next
            // line.
            this.m_representante = Globales.ServicioRemoto.AgregadoLeer(this.tramiteInmActual.IdRepresentante);
            this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
            if (this.m_representante != null)
            {
                this.ctlCodDocRep.Text = this.m_representante.IdDocumento;
                this.ctlDocRep.Text = this.m_representante.NumeroDoc;
                // Nationality is filled in only when the representative's Tipo is "N". For other
                // types those two labels keep their previous text.
                if (this.m_representante.Tipo == "N")
                {
                    this.ctlCodNacRep.Text = this.m_representante.IdNacionalidad;
                    // A null nationality gives an empty label. Otherwise the code is looked up in
                    // the country table for its nationality name.
                    this.ctlNacRep.Text = this.m_representante.IdNacionalidad == null ? "" : Globales.PaisMaestro[this.m_representante.IdNacionalidad].Nacionalidad;
                }
                this.ctlRepApellidoNombre.Text = this.m_representante.NombreRazon;
            }
            // The Ver Ficha button is enabled only when a representative was found.
            this.cmdFichaAgregado.Enabled = this.m_representante == null ? false : true;

            if (tramiteInmActual != null)
            {
                // "SLV" processes relabel the box and the view button, and switch the requirement
                // id to 285. Nothing here sets the passport wording back for a later passport
                // process.
                if (tramiteInmActual.IdDocSalida.Equals("SLV"))
                {
                    this.label11.Text = "Salvoconducto: ";
                    this.btnMostrarDocumentoNuevo.Text = "Salvoconducto";
                    tipoDocumentoReq = 285;
                }
            }

            // Shows the saved number, or an empty box when none has been saved. validarEtapas for
            // stage 65 and the certificate text both read this box.
            this.ctlPasaporteNuevo.Text = tramiteInmActual.NroDocSalida == null ? "" : tramiteInmActual.NroDocSalida;

            // Reads the person last, using the freshly read process's IdPersona.
            this.m_persona = Globales.ServicioRemoto.PersonaLeer(this.tramiteInmActual.IdPersona);
        }

        /// <summary>
        /// Re-reads the process and replays TramiteCargado, so every enabling rule is applied again
        /// to the fresh state. tramiteInmActual must not be null here.
        /// </summary>
        private void ActualizarTramite()
        {
            this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
            // The stage read here is replaced again inside TramiteCargado, which reads it from the
            // process it is given.
            this.m_etapaActual = this.userEtapas1.EtapaActual(tramiteInmActual);
            this.userTramite1_TramiteCargado(this.userTramite1, tramiteInmActual);
            this.userTramite1.ActualilizarEstadoTramite();
            return;
        }

        /// <summary>
        /// True when the process is marked complete. Otherwise it opens the requirements dialog and
        /// refreshes the form, and it returns false whatever the user does in the dialog.
        /// </summary>
        private bool ValidarRequisitos()
        {
            if (this.tramiteInmActual.Completo)
            {
                return true;
            }
            // Calls the attachments button handler directly, so the same null and person checks
            // apply.
            this.cmdDocumentosAdjuntos_Click(this.cmdDocumentosAdjuntos, new EventArgs());
            this.ActualizarTramite();
            return false;
        }

        /// <summary>
        /// Returns false and shows an error when the stage being approved is not ready. Stage 12
        /// needs a loaded person, stage 65 needs a number in the box, and any other stage passes.
        /// </summary>
        private bool validarEtapas(Torbeto.Sim.Entidad.EtapaTramiteInm Etapa)
        {
            //validaciones en el caso de Aprobacion de Etapas
            switch (Etapa.IdEtapa)
            {

                case 12:    //Asociación de Beneficiario
                    if (this.m_persona == null)
                    {
                        MessageBox.Show("Para aprobar la Etapa de Asociacion de Beneficiario,\r\n El trámite debe estar asociado a una persona",
                            "Alerte: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    break;

                case 65:

                    // This checks the box's current text, not the NroDocSalida saved on the
                    // process.
                    if (this.ctlPasaporteNuevo.Text == "")
                    {
                        MessageBox.Show("Para aprobar la Etapa de Conformidad a la Sub - Dirección , \r\n Debe registrar Nro de Pasaporte Nuevo",
                           "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.ctlPasaporteNuevo.Focus();
                        return false;
                    }
                    break;
 
            }

            return true;

        }



        /// <summary>
        /// Enabling or disabling a group box also affects the Grabar button and the number box
        /// inside it, whatever their own settings are. Only the stage handlers turn the groups on;
        /// LimpiarControles and TramiteCargado only turn them off.
        /// </summary>
        private void ActivarControles(bool estado)
        {
            this.grupoRepresentante.Enabled = estado;
            this.grupoTrasladoSello.Enabled = estado;
           

        }

        /// <summary>
        /// Stages are loaded and CargarDatosAdicionales refreshes tramiteInmActual before
        /// approval. AprobarEtapas receives the stage held before this call, and the current stage
        /// is read again afterwards.
        /// </summary>
        private void userTramite1_EtapasAprobar(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                
                this.userEtapas1.CargarEtapas(tramiteInm);
                this.CargarDatosAdicionales(this.m_tipoTramite);

                    // Approval runs with the tramiteInm from the event, while the stage afterwards
                    // is read from tramiteInmActual, which CargarDatosAdicionales has just
                    // refreshed.
                    this.userEtapas1.AprobarEtapas(tramiteInm, this.m_etapaActual, this.m_tipoTramite);

                    this.m_etapaActual = this.userEtapas1.EtapaActual(this.tramiteInmActual);
                    // Stage 12 finished opens the number for entry, but unlike stage 65 "I" it
                    // does not turn the group boxes on.
                    if (this.m_etapaActual.IdEtapa == 12)
                    {
                        if (this.m_etapaActual.Estado == "F")
                        {
                            cmdGrabar.Enabled = true;
                            this.ctlPasaporteNuevo.ReadOnly = false;
                            userBeneficiario1.ActivarControlesporEstado(false);
                        }
                    }
                    // Stage 65 just started: groups on, number editable, beneficiary locked. The
                    // next block handles stage 65 finished by turning all of this off.
                    if (this.m_etapaActual.IdEtapa == 65)
                    {
                        if (this.m_etapaActual.Estado == "I")
                        {
                            this.ActivarControles(true);
                            cmdGrabar.Enabled = true;
                            this.ctlPasaporteNuevo.ReadOnly = false;
                            userBeneficiario1.ActivarControlesporEstado(false);
                        }
                    }

                    if (this.m_etapaActual.IdEtapa == 65)
                    {
                        if (this.m_etapaActual.Estado == "F")
                        {
                            cmdGrabar.Enabled = false;
                            this.ActivarControles(false);
                            this.ctlPasaporteNuevo.ReadOnly = true;
                        }
                    }

                
            }
        }

        /// <summary>
        /// Registers the current stage from the tramite control. The order here is the reverse of
        /// the approval handler: extra data first, then the stages.
        /// </summary>
        private void userTramite1_EtapasRegistrar(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {

                this.CargarDatosAdicionales(this.m_tipoTramite);
                this.userEtapas1.CargarEtapas(tramiteInm);
                // RegistrarEtapas receives the stage held before this call, and the stage is read
                // again right after.
                this.userEtapas1.RegistrarEtapas(tramiteInm, this.m_etapaActual, this.m_tipoTramite);
                this.m_etapaActual = this.userEtapas1.EtapaActual(this.tramiteInmActual);
            }
        }

        /// <summary>
        /// Attachments last read for the process, kept after btnMostrarDocumentoNuevo_Click
        /// returns.
        /// </summary>
        List<Torbeto.Sim.Entidad.DocumentoAdjunto> lista;
        /// <summary>
        /// Shows the attached file for the new passport or safe-conduct, chosen by
        /// tipoDocumentoReq. The first matching attachment that has content is opened, and the
        /// method stops there.
        /// </summary>
        private void btnMostrarDocumentoNuevo_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                lista = Globales.ServicioRemoto.DocuAdjuntoListPorNroTramiteLinea(tramiteInmActual.NumeroTramite.ToString());
                // An empty list shows no message.
                if (lista.Count > 0)
                {
                    foreach (DocumentoAdjunto obj in lista)
                    {
                        // Only attachments whose requirement id equals tipoDocumentoReq are
                        // considered: 284 as initialised, or 285 after an "SLV" process has been
                        // loaded.
                        if (obj.IdRequisito == tipoDocumentoReq)
                        {
                            if (obj.ArchivoDoc != null)
                            {
                                this.GeneraDocumento(obj.ArchivoDoc);
                                return;
                            }
                            else
                            {
                                // A matching attachment without content gets this message, and the
                                // loop goes on to the next match.
                                MessageBox.Show("No se existe el documento adjunto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes the bytes to a fixed-name PDF in the user's temp folder and opens it. Any
        /// exception, for example an existing file still held open by a viewer, goes to
        /// SimException.LanzarError.
        /// </summary>
        private void GeneraDocumento(Byte[] vArchivo)
        {
            try
            {
                if (vArchivo != null)
                {
                    byte[] archivo = vArchivo;
                    string tempDir;
                    string nombrePlant;
                    string direcArchivo = "";

                    nombrePlant = "Pasaporte Nuevo";
                    if (this.tipoDocumentoReq == 285)
                    {
                        nombrePlant = "Salvoconducto";
                    }
                    tempDir = Path.GetTempPath();


                    // Fixed name per document type, so each call replaces the previous file.
                    // Example: tipoDocumentoReq 285 gives the temp path plus "Salvoconducto.pdf".
                    direcArchivo = tempDir + nombrePlant + ".pdf";


                    //Elimina documento
                    if (File.Exists(direcArchivo))
                    {
                        // The old file is deleted before writing, so the file never holds leftover
                        // bytes from an earlier, longer document.
                        File.Delete(direcArchivo);

                    }

                    string Ruta = direcArchivo;
                    // FileMode.Create also truncates, and the stream is closed before the file is
                    // opened so the viewer finds a complete file.
                    System.IO.FileStream fs = new System.IO.FileStream(Ruta, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                    fs.Write(archivo, 0, archivo.Length);
                    fs.Close();

                    // The PDF path itself is started, so the file opens in whatever application
                    // handles .pdf files. Close only releases the Process object; the viewer keeps
                    // running.
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = direcArchivo;
                    process.Start();
                    process.Close();

                    

                }
                else
                {
                    MessageBox.Show("No se existe el documento adjunto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Reports the failure through the shared error handler instead of letting it
                // propagate.
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Fills the certificate report, exports it to PDF and passes it to the remote service. If
        /// bytes come back and the re-read process is "A", it mails them to the representative, or
        /// to the beneficiary when there is none, and keeps the checkbox in step with the result.
        /// </summary>
        private void GenerarConstTrasladoSellos()
        {
            Torbeto.Sim.Entidad.Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            rptConstanciaTrasladoSelloResTu crystalReport = new rptConstanciaTrasladoSelloResTu();

            DateTime fechaActual = m_fechaActual.Date;
            Torbeto.Sim.Entidad.Tramite tramiteManifiesto = Globales.ServicioRemoto.TramiteLeer(this.tramiteInmActual.NumeroTramite);

            // Uses m_persona, so CargarDatosAdicionales must have run. The name is printed
            // upper-case as given name, then both surnames.
            crystalReport.SetParameterValue("nombre", this.m_persona.Nombre.ToUpper() + " " + this.m_persona.ApellidoPaterno.ToUpper() + " " + this.m_persona.ApellidoMaterno.ToUpper());
            crystalReport.SetParameterValue("idTramite", this.tramiteInmActual.NumeroTramite.ToString());

            // The body text comes from ResultadoEstadoPasaporte, which reads the last entry
            // movement and the number box.
            crystalReport.SetParameterValue("contribuciones", this.ResultadoEstadoPasaporte());
            // The result has the form "NAME, dd DE MONTH DE yyyy". The dependency name, the month
            // name (in the current culture) and the rest are upper-cased; the month comes from "
            // MMMM ", which carries its own spaces.
            crystalReport.SetParameterValue("fecha",
                (dependencia.Nombre.ToUpper() + ", " +
                fechaActual.Date.ToString("dd").ToUpper() + " DE" +
                fechaActual.Date.ToString(" MMMM ").ToUpper() + "DE" +
                fechaActual.Date.ToString(" yyyy").ToUpper()));

            //Jefaturas
            if (dependencia.IdTipoDependencia == 2)
            {

                // For type 2 dependencies, two specific ids get fixed texts and every other id
                // gets the zonal heading built from its name.
                if (dependencia.IdDependencia.Trim() == "25")
                {
                    crystalReport.SetParameterValue("JefZonal", "SEDE CENTRAL - LIMA");
                    // The city keeps the first letter as stored and lower-cases the rest; for
                    // example "ABC" becomes "Abc".
                    int longitude = dependencia.Nombre.Length;
                    crystalReport.SetParameterValue("CiudadDep",
                        (dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, longitude - 1).ToLower()));
                }
                else if (dependencia.IdDependencia.Trim() == "43")
                {
                    crystalReport.SetParameterValue("JefZonal", "JEFATURA ZONAL DE PUERTO MALDONADO");
                    crystalReport.SetParameterValue("CiudadDep", "Puerto Maldonado");
                }
                else
                {
                    crystalReport.SetParameterValue("JefZonal", "JEFATURA ZONAL DE " + dependencia.Nombre);
                    int longitude = dependencia.Nombre.Length;
                    crystalReport.SetParameterValue("CiudadDep",
                        (dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, longitude - 1).ToLower()));
                }
            }
            if (dependencia.IdTipoDependencia == 3)
            {
                crystalReport.SetParameterValue("JefZonal", "PUESTO DE CONTROL MIGRATORIO DE " + dependencia.Nombre);

                int longitude = dependencia.Nombre.Length;
                crystalReport.SetParameterValue("CiudadDep",
                    (dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, longitude - 1).ToLower()));
            }
            if (dependencia.IdTipoDependencia == 4)
            {
                crystalReport.SetParameterValue("JefZonal", "PUESTO DE CONTROL FRONTERIZO DE " + dependencia.Nombre);

                int longitude = dependencia.Nombre.Length;
                crystalReport.SetParameterValue("CiudadDep",
                    (dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, longitude - 1).ToLower()));
            }
            // Checked after the type rules, so this id overrides whichever JefZonal and CiudadDep
            // those rules set. A dependency that matches none of the rules leaves both parameters
            // unset.
            if (dependencia.IdDependencia.Trim() == "27")
            {
                crystalReport.SetParameterValue("JefZonal", "PUESTO DE CONTROL MIGRATORIO DEL AEROPUETO INTERNACIONAL JORGE CHAVEZ");
                crystalReport.SetParameterValue("CiudadDep", "Callao");
            }

            Stream stream;
            try
            {
                byte[] archivoCompleto = null;
                byte[] fileFirmado = null;

                // The whole PDF is read into one array the size of the stream.
                stream = crystalReport.ExportToStream(ExportFormatType.PortableDocFormat);
                archivoCompleto = new byte[stream.Length];
                stream.Read(archivoCompleto, 0, Convert.ToInt32(stream.Length));

                // The returned bytes, not the exported ones, are what gets mailed. A null result
                // is reported as a signing failure and unchecks the box.
                fileFirmado = Globales.ServicioRemoto.mtd_cargar_documento_defaul(archivoCompleto, "doc.pdf");
                if (fileFirmado != null)
                {
                    // The process is read again so that mail goes out only while the stored state
                    // is "A".
                    Torbeto.Sim.Entidad.TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
                    if (tramite.EstadoActual == "A")
                    {
                        Agregado agregado = null;
                        Extranjero extranjero = null;
                        // A representative linked to the process takes priority. The beneficiary's
                        // address is used only when none is found.
                        agregado = Globales.ServicioRemoto.AgregadoLeerXTramite(tramite.NumeroTramite.ToString());
                        if (agregado != null)
                        {
                            // Each failed case (missing address, invalid address, state not "A",
                            // failed call, exception) unchecks the box, so the user can try again
                            // once the data is fixed.
                            if (agregado.Email == null || agregado.Email == "")
                            {
                                MessageBox.Show("El Reperesentante debe Agregar un Correo Electrónico", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                chkEnviarTraslaSelloTu.Checked = false;
                            }
                            else if (this.ValidarCorreo(agregado.Email))
                            {
                                // When the box was clear, this assignment raises CheckedChanged
                                // before EnvioCorreo below runs; m_marcandoEnvio makes it return at once.
                                m_marcandoEnvio = true;
                                chkEnviarTraslaSelloTu.Checked = true;
                                m_marcandoEnvio = false;
                                this.EnvioCorreo(fileFirmado, agregado.Email.ToString());
                            }
                            else
                            {
                                MessageBox.Show("El Correo Electrónico del representante es inválido: " + agregado.Email, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                chkEnviarTraslaSelloTu.Checked = false;
                            }
                        }
                        else
                        {
                            // With no representative, the address comes from the foreign-person
                            // record of the process's person. A missing record is treated like a
                            // missing address.
                            extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramite.IdPersona);
                            if (extranjero == null || extranjero.Email == null || extranjero.Email == "")
                            {
                                MessageBox.Show("El beneficiario debe Agregar un Correo Electrónico ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                chkEnviarTraslaSelloTu.Checked = false;
                            }
                            else if (this.ValidarCorreo(extranjero.Email))
                            {
                                m_marcandoEnvio = true;
                                chkEnviarTraslaSelloTu.Checked = true;
                                m_marcandoEnvio = false;
                                this.EnvioCorreo(fileFirmado, extranjero.Email.ToString());
                            }
                            else
                            {
                                MessageBox.Show("El Correo Electrónico del beneficiario es inválido: " + extranjero.Email.ToString(), "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                chkEnviarTraslaSelloTu.Checked = false;
                            }
                        }
                    }
                    else
                    {
                        // The state check here uses the fresh read, so a process changed elsewhere
                        // since loading is caught.
                        MessageBox.Show("El trámite no se encuentra Aprobada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        chkEnviarTraslaSelloTu.Checked = false;
                    }
                }
                else
                {
                    MessageBox.Show("No se firmó correctamente", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chkEnviarTraslaSelloTu.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while exporting, calling the service or mailing ends here. The box
                // is unchecked after the error is reported.
                SimException.LanzarError(ex);
                chkEnviarTraslaSelloTu.Checked = false;
            }
        }

        /// <summary>
        /// Builds the authorisation sentence for the certificate. It uses the date and document
        /// number of the person's last entry movement, the document type from IdDocSalida, and the
        /// new number from the box.
        /// </summary>
        private string ResultadoEstadoPasaporte()
        {
            string resultado = "";
            String fechaPDF = "";
            String numeroDocAnterior = "";
            Torbeto.Sim.Entidad.MovMigra movMigra;

            movMigra = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.MovMigraLeerPersonaUltimoEntrada(this.tramiteInmActual.IdPersona);

            // With no entry movement on record, the local clock's date and the text "No definido"
            // are used instead.
            if (movMigra == null)
            {
                fechaPDF = DateTime.Now.Date.ToShortDateString();
                numeroDocAnterior = "No definido";
            }
            else
            {
                fechaPDF = movMigra.FechaControl.ToShortDateString();
                numeroDocAnterior = movMigra.NumeroDoc;
            }


            // "SLV" processes name safe-conducts in both places, and any other value names
            // passports. The new number is the trimmed box text, which may not have been saved
            // yet.
            if (tramiteInmActual.IdDocSalida.Equals("SLV"))
            {
                resultado = "Se autoriza el traslado del Sello de su Ingreso al País de Fecha " + fechaPDF + " del Salvoconducto Anterior N° " + numeroDocAnterior + " al Salvoconducto Nuevo N° " + ctlPasaporteNuevo.Text.Trim() + ".";
            }
            else
            {
                resultado = "Se autoriza el traslado del Sello de su Ingreso al País de Fecha " + fechaPDF + " del Pasaporte Anterior N° " + numeroDocAnterior + " al Pasaporte Nuevo N° " + ctlPasaporteNuevo.Text.Trim() + ".";
            }

            return resultado;
        }

        /// <summary>
        /// Mails the certificate with a fixed file name and subject and the process number. A null
        /// image array and an empty string fill the remaining attachment arguments.
        /// </summary>
        private void EnvioCorreo(byte[] ArchivFirmado,string sEmail)
        {

            byte[] imagenBytesJPGFirmado = null;
            string nombreArchivo = "Constancia-Traslado-Sello-Ingreso-Documento-Viaje-Nuevo.pdf";
            string asunto = "TRASLADO DE SELLOS N° " + tramiteInmActual.NumeroTramite.ToString();
            string cuerpo = "De nuestra consideración: <br/><br/>" +
                "Por medio del presente le comunicamos que su solicitud de Traslado de Sellos ha sido aprobada, por lo cual se adjunta la constancia de Traslado de Sellos." +
                "<br/><br/><br/><br/><br/>" +
                "Atentamente,<br/>" +
                "Oficina Central de Extranjería" +
                "<br/><br/>"+
                "IMPORTANTE: Este correo es informativo, favor no responder a esta dirección de correo, ya que no se encuentra habilitada para recibir mensajes.";
            // The service returns an empty string on success and error text otherwise.
            string resultado = Globales.ServicioRemoto.EnvioCorreoImagenAdjunto(sEmail, cuerpo, ArchivFirmado, nombreArchivo, imagenBytesJPGFirmado, "", asunto, tramiteInmActual.NumeroTramite.ToString(), this.tramiteInmActual.IdTipoTramite);
            // On success the box is locked and the mail record is updated with first argument 3.
            // TramiteCargado later reads bEnvioEmail from this record to keep the box checked.
            if (resultado.Equals(""))
            {
                MessageBox.Show("Correo Enviado Correctamente a: " +sEmail.ToString() + ".", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                chkEnviarTraslaSelloTu.Enabled = false;
                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ActualizarTramiteEnvioCorreo(3, this.tramiteInmActual.NumeroTramite, this.tramiteInmActual.IdTipoTramite);
            }
            else
            {
                MessageBox.Show(resultado.ToString(), "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Unchecking raises CheckedChanged. The record lookup there leaves the box alone
                // when it exists and clears it again, with no further event, when it does not, so
                // the user can retry.
                chkEnviarTraslaSelloTu.Enabled = true;
                chkEnviarTraslaSelloTu.Checked = false;
            }
        }

        /// <summary>
        /// Lets the user send the certificate by checking the box. It sends only after
        /// confirmation, and only when a mail record exists for the process and mail has not been
        /// sent yet; the other cases leave the box clear.
        /// </summary>
        private void chkEnviarTraslaSelloTu_CheckedChanged(object sender, EventArgs e)
        {
            // Returns when GenerarConstTrasladoSellos itself ticked the box just before mailing,
            // which avoids generating the certificate twice.
            if (m_marcandoEnvio)
                return;
            if (tramiteInmActual != null)
            {
                TramiteEnvioCorreo temCorreo = Globales.ServicioRemoto.ObtenerTramiteEnvioCorreo(1, this.tramiteInmActual.NumeroTramite, this.tramiteInmActual.IdTipoTramite);
                if (temCorreo != null)
                {
                    // Only a check, not an uncheck, can start sending. Unchecking, whether by the
                    // user or by the code, falls through without doing anything.
                    if (!temCorreo.bEnvioEmail && chkEnviarTraslaSelloTu.Checked)
                    {
                        if (MessageBox.Show("Se enviará un correo electrónico.¿Desea Continuar?", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.GenerarConstTrasladoSellos();
                        }
                        else
                        {
                            // Declining clears the box. The event it raises then fails the Checked
                            // test above and stops.
                            chkEnviarTraslaSelloTu.Checked = false;
                        }
                    }
                }
                else
                {
                    // With no mail record the box cannot stay checked. Clearing a box that is
                    // already clear raises no second event.
                    chkEnviarTraslaSelloTu.Checked = false;
                }
            }
            else
            {
                chkEnviarTraslaSelloTu.Checked = false;
            }
        }

        /// <summary>
        /// True only when the whole string is made of pattern matches: a leading space before an
        /// otherwise valid address survives the Replace below, so the result is false.
        /// </summary>
        private bool ValidarCorreo(string email)
        {
            string expresion;
            // One or more word characters with optional -, +, . or ' separated parts, then @, a
            // domain of word parts joined by - or ., a dot, and a final word part.
            expresion ="\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";

            if (Regex.IsMatch(email, expresion))
            {
                // IsMatch succeeds on any matching substring. Removing every match and checking
                // that nothing is left rejects extra characters before, between or after the
                // matches.
                if (Regex.Replace(email, expresion, String.Empty).Length == 0)
                {
                    return true;
                }                    
                else
                {
                    return false;
                }
                   
            }
            else
            {
                return false;
            }
        }
    }
}
