/*
 * Loads an immigration case's saved data, lets the user create or edit the official visa report
 * for it, and prints that report with a Code 39 barcode. Load runs CargarDatos, which fetches the
 * expediente, the first associated person, the attached documents and any saved report from
 * Globales.ServicioRemoto. Save and print both depend on that state. The count of col_Informe
 * decides whether Grabar registers a new report or modifies the stored one. Printing reads the
 * saved reports again, so it works right after a first save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;


namespace Torbeto.Sim.Interfaz.Inm
{
	/// <summary>
	/// One instance serves one case. The case passed to the constructor keys every service call,
	/// and the fields below hold what Load fetched for it.
	/// </summary>
	public class InformeVisa : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private GroupBox grupoDatos;
        private Texto ctlNroInterno;
        private Label label5;
        private Label lblNumeroTramite;
        private MaskedTexto ctlFechaEnvio;
        private MaskedTexto ctlFecEmision;
        private Texto ctlNroInforme;
        private Label label4;
        private Label label8;
        private Label label11;
        private Label label12;
        private Label fundamento;
        private RichTextBox ctlFundamento;
        private Button cmdImprimir;
        private Button cmdSalir;
        private Button cmdGuardar;
        /// <summary>
        /// Replaced by CargarDatos. Only its first element is kept, as m_persona.
        /// </summary>
        List<Persona> lista_persona = new List<Persona>();
        /// <summary>
        /// Saved reports for the case. Empty means new-report mode in cmdGuardar_Click and Grabar.
        /// Non-empty means edit mode on its first element. cmdImprimir_Click reassigns it from the
        /// service.
        /// </summary>
        List<DocumentoOficial> col_Informe = new List<DocumentoOficial>();
        /// <summary>
        /// Attachments fetched once at Load. Each one becomes a row of the printed report.
        /// </summary>
        List<DocumentoAdjunto> col_DocAdjunto = new List<DocumentoAdjunto>();
        /// <summary>
        /// Its NumeroTramite is the key for every service call, so it must be set before Load.
        /// </summary>
        private TramiteInm m_tramiteInm;
        private Visa m_visa;
        private Expediente m_expediente;
        /// <summary>
        /// Stays null when no person is found. Printing checks for that before using it.
        /// </summary>
        private Persona m_persona;
        /// <summary>
        /// This field initializer runs before either constructor body, so the server date is
        /// fetched once, when the form is created. The printed date and the saved year both come
        /// from it.
        /// </summary>
        private DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Leaves m_tramiteInm unset, but Load reads it, so this form expects the two-argument
        /// constructor.
        /// </summary>
        public InformeVisa()
		{
			InitializeComponent();
		}
        /// <summary>
        /// The arguments are stored before InitializeComponent runs. No service call happens until
        /// Load.
        /// </summary>
        public InformeVisa(TramiteInm obj1 , Visa obj2)
        {

            m_tramiteInm = obj1;
            m_visa = obj2;
            InitializeComponent();
        }
        /// <summary>
        /// Grabar overwrites every field it sets on this object, even when a caller assigned it
        /// through DocOficial.
        /// </summary>
        DocumentoOficial m_Documento = new DocumentoOficial();

        /// <summary>
        /// Grabar fills the object behind this property, so after a save it holds the values that
        /// were sent to the service.
        /// </summary>
        public DocumentoOficial DocOficial
        {
            get
            {
                return m_Documento;
            }
            set
            {
                m_Documento = value;
            }
        }
        private void InformeVisa_Load(object sender, EventArgs e)
        {
                // The result is ignored. On failure the error has already been reported, and the
                // form keeps whatever fields were set before it.
                CargarDatos();

        }
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            
            // No saved report means a new one, and only new numbers are checked for duplicates.
            // When editing, the number field is locked instead.
            if (col_Informe.Count == 0)
            {
                // A failed check returns before Grabar, so nothing is saved and the user can
                // correct the number and click again.
                if (!ValidarNroInforme())
                {
                    return;
                }
            }
            else
            {
                // The field is locked before Grabar runs, so it stays locked even if the user then
                // declines the confirmation.
                ctlNroInforme.Enabled = false;
            }

            // False means the user declined the confirmation, or the save failed and was already
            // reported.
            if (Grabar())
            {
                if (MessageBox.Show("Desea Imprimir el informe?", "Confirmación:",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // cmdImprimir_Click reloads col_Informe from the service, so afterwards it
                    // holds the report just registered.
                    cmdImprimir_Click(sender, e);

                    cmdImprimir.Enabled = false;
                }
                else
                {
                    cmdImprimir.Enabled = true;
                }
                cmdGuardar.Enabled = false;
                // Whatever the answer to the print prompt, the form ends with Guardar disabled and
                // Imprimir enabled, so each opening of the form saves once.
                cmdImprimir.Enabled = true;
            }
        }

        /// <summary>
        /// Mixes stored and on-screen values. Year, case number and the header row's report number
        /// come from the saved record. The expediente number, the fundamento and the attachment
        /// rows' report number come from the controls.
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {

            // The expediente number is sent to the report as the NroInterno parameter.
            if (ctlNroInterno.Text == "")
            {
                MessageBox.Show("Ingrese Nro de expediente", "Aviso:",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                ctlNroInterno.Focus();
                return;
            }

            if (m_persona == null)
            {
                MessageBox.Show("Tramite no tiene asociado extranjero", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // rep receives a list of InformeRpt rows as its data source and then the named
            // parameters below.
            rptInformeVisa rep = new rptInformeVisa();
            List <InformeRpt> d=new List<InformeRpt> ();
            // For example, day 5 and month 3 give "Lima, 5 de Marzo de " followed by the year.
            string fechatext = "Lima, " + FechaActu.Day + " de ";
            // DateTime.Month is always 1 to 12, so one case always matches and a month name is
            // always appended.
            switch (FechaActu.Month)
            {

                case 1:
                    fechatext = fechatext + "Enero";
                    break;
                case 2:
                    fechatext = fechatext + "Febrero";
                    break;
                case 3:
                    fechatext = fechatext + "Marzo";
                    break;
                case 4:
                    fechatext = fechatext + "Abril";
                    break;
                case 5:
                    fechatext = fechatext + "Mayo";
                    break;
                case 6:
                    fechatext = fechatext + "Junio";
                    break;
                case 7:
                    fechatext = fechatext + "Julio";
                    break;
                case 8:
                    fechatext = fechatext + "Agosto";
                    break;
                case 9:
                    fechatext = fechatext + "Setiembre";
                    break;
                case 10:
                    fechatext = fechatext + "Octubre";
                    break;
                case 11:
                    fechatext = fechatext + "Noviembre";
                    break;
                case 12:
                    fechatext = fechatext + "Diciembre";
                    break;
            }
            fechatext = fechatext + " de " + FechaActu.Year;


            // Reloaded from the service so that a report saved moments earlier is found. Index 0
            // needs at least one saved report, which is why Load disables printing when none
            // exists.
            col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);

            // r carries the header fields taken from the first saved report.
            InformeRpt r =new InformeRpt ();
            r.Ano = col_Informe[0].Ano;
            r.NumeroDoc = col_Informe[0].NumeroDoc;
            r.NumeroTramite = col_Informe[0].NumeroTramite;
            // The barcode encodes the case number in Code 39 and is passed to the report as image
            // bytes.
            iTextSharp.text.pdf.Barcode39 mDes = new iTextSharp.text.pdf.Barcode39();
            mDes.Code = m_tramiteInm.NumeroTramite;
            System.Drawing.Image img = mDes.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();

            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
            // The same byte array is shared by every row built below.
            r.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));

            // Each attached document adds a row. The report number is taken from the text box, not
            // from the stored record.
            foreach (DocumentoAdjunto item in col_DocAdjunto)
            {
                InformeRpt fila = new InformeRpt();
                fila.Ano = r.Ano;
                fila.NumeroTramite = r.NumeroTramite;
                fila.CodigoBarra = r.CodigoBarra;
                fila.DescRequisito = item.DescRequisito;
                fila.DescDocumento = item.DescDocumento;
                fila.NumeroDocumento = item.NumeroDoc;
                fila.NumeroDoc = ctlNroInforme.Text;
                d.Add(fila);
            }
            // With no attachments, the header row alone keeps the data source from being empty.
            // Its NumeroDoc is the stored number rather than the text box value.
            if (d.Count == 0) d.Add(r);
            rep.SetDataSource(d);

            rep.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
            rep.SetParameterValue("Nombre", m_persona.Nombre +" "+ m_persona.ApellidoPaterno +" "+ m_persona.ApellidoMaterno);
            // Nationality, marital status, profession and case-type texts come from the Globales
            // master tables, indexed by ids on the person and the case.
            rep.SetParameterValue("Nacionalidad", Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nombre);
            rep.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].Descripcion);
            // Age is measured up to the date the form was opened, not the case date.
            rep.SetParameterValue("Edad", Funciones.CalcularEdad(m_persona.FechaNacimiento, FechaActu));
            rep.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_persona.IdProfesion].Descripcion);
            rep.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);
            rep.SetParameterValue("NroInterno", ctlNroInterno.Text) ;
            rep.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg.ToShortDateString());
            rep.SetParameterValue("Fecha", fechatext);
            rep.SetParameterValue("fundamento", ctlFundamento.Text.Trim());

            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = true }, rep, this);
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The service calls run in order: expediente, person, attachments, saved reports. An
        /// exception skips the remaining steps, is reported through SimException.LanzarError, and
        /// makes the method return false.
        /// </summary>
        private bool CargarDatos()
        {
            try
            {
                m_expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);
                lista_persona = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion (m_tramiteInm .NumeroTramite );
                // If the first lookup finds nobody, a second service call is tried. Only the first
                // person returned is used.
                if (lista_persona.Count == 0)
                {
                     lista_persona = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(m_tramiteInm.NumeroTramite); 
                }
                if (lista_persona.Count > 0)
                {
                    m_persona = lista_persona[0];
                }
                else
                {
                     // m_persona stays null, and the form stays open. Saving then throws at
                     // Destinatario, and the catch in Grabar reports it.
                     MessageBox.Show("Tramite no tiene asociado extranjero", "Aviso",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                col_DocAdjunto = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(m_tramiteInm.NumeroTramite);
                // A non-empty result puts the form in edit mode. Only the first record is shown
                // and used.
                col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);

                if (col_Informe.Count != 0)
                {
                    // In edit mode the label shows the case number stored on the report.
                    lblNumeroTramite.Text = col_Informe[0].NumeroTramite;
                    ctlNroInforme.Text = col_Informe[0].NumeroDoc;
                    ctlFecEmision.Text = col_Informe[0].FechaEmision.ToString();
                    ctlFechaEnvio.Text = col_Informe[0].FechaEnvio.ToString();
                    ctlFundamento.Text = col_Informe[0].Sumilla;
                }
                else
                {
                    lblNumeroTramite.Text = m_tramiteInm.NumeroTramite;
                    ctlFecEmision.Text = FechaActu.ToShortDateString();
                    ctlFechaEnvio.Text = FechaActu.ToShortDateString();
                    // Printing stays off until a report exists. After a successful save,
                    // cmdGuardar_Click turns it back on.
                    cmdImprimir.Enabled = false;
                }
                // Runs in both modes, after the report fields are filled.
                ctlNroInterno.Text = m_expediente.NumeroInterno.ToString();

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills DocOficial from the controls and the case. After a Yes, it registers the report
        /// when col_Informe is empty, or modifies the first stored record otherwise. Returns true
        /// only when that service call returned without throwing.
        /// </summary>
        private bool Grabar()
        {
            try
            {
                // The trimmed text is saved, which matches the trimmed text that ValidarNroInforme
                // checked.
                DocOficial.NumeroDoc = ctlNroInforme.Text.Trim();
                // DateTime.Parse uses the current culture. Masked text that is incomplete or
                // invalid throws, and the catch below turns that into a false return with nothing
                // saved.
                DocOficial.FechaEmision = DateTime.Parse(ctlFecEmision.Text).Date;
                // The year comes from the date the form was opened, not from the emission date.
                DocOficial.Ano = FechaActu.Year.ToString();
                // The dependency comes from configuration on every save, even when editing.
                DocOficial.IdDependencia = Globales.DependenciaConfigurada;
                // The send date is user-editable. The emission date box is disabled and read-only
                // in the designer, so it keeps the value set at Load.
                DocOficial.FechaEnvio = DateTime.Parse(ctlFechaEnvio.Text).Date;
                DocOficial.NumeroTramite = m_tramiteInm.NumeroTramite;
                if (col_Informe.Count == 0)
                {
                    // New reports always get this document type. Edits keep the stored record's
                    // type.
                    DocOficial.IdDocumento = Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"];

                }
                else
                {
                    DocOficial.IdDocumento = col_Informe[0].IdDocumento;
                }
                // The references are cleared on every save, including edits.
                DocOficial.IdDocRef = null;
                DocOficial.NroDocRef = null;
                DocOficial.FechaDocRef = null;
                DocOficial.Sumilla = ctlFundamento.Text.Trim();
                // Destinatario joins the three name parts with no separator, while the printed
                // name separates them with spaces.
                DocOficial.Destinatario = m_persona.Nombre + m_persona.ApellidoPaterno + m_persona.ApellidoMaterno;
                DocOficial.Activo = true;

                if (col_Informe.Count == 0)
                {
                    if (MessageBox.Show("Esta seguro de Generar Informe con los datos ingresados?", "Mensaje:",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                    Globales.ServicioRemoto.DocumentoOficialRegistrar(DocOficial);
                    return true;
                }
                else
                {
                    // Carrying over the stored id makes the modify call target the existing
                    // record. The old state passed with it is the first record in col_Informe.
                    DocOficial.IdDocOficial = col_Informe[0].IdDocOficial;
                    if (MessageBox.Show("Esta seguro de modificar los Datos del Informe?", "Mensaje:",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                    DocumentoOficial  ObjOld = new DocumentoOficial();
                    // The new instance is replaced at once, so ObjOld refers to the same object
                    // held in col_Informe.
                    ObjOld = col_Informe[0];
                    Globales.ServicioRemoto.DocumentoOficialModificar(DocOficial, ObjOld);
                    return true;

                }
                

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }
        /// <summary>
        /// Shows a message and returns false when the expediente field is empty, or when the
        /// trimmed report number already exists under any of three document types read from
        /// ParametroMaestro. Otherwise returns true.
        /// </summary>
        private bool ValidarNroInforme()
        {
            if (ctlNroInterno.Text == "")
            {
                MessageBox.Show("Ingrese Nro de expediente", "Aviso:",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                ctlNroInterno.Focus();
                return false;
            }
            // All three lookups run before any result is checked. A new number must be unused
            // under all three document types, not only the type that Grabar assigns to new
            // reports.
            bool existeDoc = Globales.ServicioRemoto.DocumentoOficialExiste(Globales.ParametroMaestro["ID_DOC_INFORMEDINM"], ctlNroInforme.Text.Trim());
            bool existeDoc1 = Globales.ServicioRemoto.DocumentoOficialExiste(Globales.ParametroMaestro["ID_DOC_INFORME_DIN"], ctlNroInforme.Text.Trim());
            bool existeDoc2 = Globales.ServicioRemoto.DocumentoOficialExiste(Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"], ctlNroInforme.Text.Trim());
            // The three checks show the same message, so the user is not told which document type
            // matched.
            if (existeDoc)
            {
                MessageBox.Show("Nro de Informe Duplicado. Ingresar Nro de Informe Correcto", "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (existeDoc1)
            {
                MessageBox.Show("Nro de Informe Duplicado. Ingresar Nro de Informe Correcto", "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (existeDoc2)
            {
                MessageBox.Show("Nro de Informe Duplicado. Ingresar Nro de Informe Correcto", "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Escape closes the form. Other keys return false without calling the base method, so they
        /// go on to normal key processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return gets its own case but yields the same false as any other key.
            switch (keyData)
            {
                case Keys.Return:
                    return false;
                case Keys.Escape:
                    this.Close();
                    return true;
            }
            return false;
        }
       

        /// <summary>
        /// components is disposed only when disposing is true, that is, from Dispose() rather than
        /// from finalization.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and places the controls, wires the three button clicks, and hooks Load, which is
		/// the only caller of CargarDatos. The emission date box is set disabled and read-only
		/// here, and the fundamento box is capped at 400 characters.
		/// </summary>
		private void InitializeComponent() {
            this.grupoDatos = new System.Windows.Forms.GroupBox();
            this.ctlNroInterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label5 = new System.Windows.Forms.Label();
            this.lblNumeroTramite = new System.Windows.Forms.Label();
            this.ctlFechaEnvio = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecEmision = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlNroInforme = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.fundamento = new System.Windows.Forms.Label();
            this.ctlFundamento = new System.Windows.Forms.RichTextBox();
            this.cmdImprimir = new System.Windows.Forms.Button();
            this.cmdSalir = new System.Windows.Forms.Button();
            this.cmdGuardar = new System.Windows.Forms.Button();
            this.grupoDatos.SuspendLayout();
            this.SuspendLayout();
            // 
            // grupoDatos
            // 
            this.grupoDatos.Controls.Add(this.ctlNroInterno);
            this.grupoDatos.Controls.Add(this.label5);
            this.grupoDatos.Controls.Add(this.lblNumeroTramite);
            this.grupoDatos.Controls.Add(this.ctlFechaEnvio);
            this.grupoDatos.Controls.Add(this.ctlFecEmision);
            this.grupoDatos.Controls.Add(this.ctlNroInforme);
            this.grupoDatos.Controls.Add(this.label4);
            this.grupoDatos.Controls.Add(this.label8);
            this.grupoDatos.Controls.Add(this.label11);
            this.grupoDatos.Controls.Add(this.label12);
            this.grupoDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoDatos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoDatos.Location = new System.Drawing.Point(3, 12);
            this.grupoDatos.Name = "grupoDatos";
            this.grupoDatos.Size = new System.Drawing.Size(407, 108);
            this.grupoDatos.TabIndex = 1;
            this.grupoDatos.TabStop = false;
            this.grupoDatos.Text = "Datos Generales";
            // 
            // ctlNroInterno
            // 
            this.ctlNroInterno.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroInterno.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlNroInterno.Comment = "";
            this.ctlNroInterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroInterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNroInterno.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNroInterno.Location = new System.Drawing.Point(86, 77);
            this.ctlNroInterno.Name = "ctlNroInterno";
            this.ctlNroInterno.Size = new System.Drawing.Size(100, 20);
            this.ctlNroInterno.TabIndex = 2;
            this.ctlNroInterno.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numeral;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(6, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 80;
            this.label5.Text = "Nº Expediente";
            // 
            // lblNumeroTramite
            // 
            this.lblNumeroTramite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNumeroTramite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumeroTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroTramite.ForeColor = System.Drawing.Color.DimGray;
            this.lblNumeroTramite.Location = new System.Drawing.Point(87, 53);
            this.lblNumeroTramite.Name = "lblNumeroTramite";
            this.lblNumeroTramite.Size = new System.Drawing.Size(100, 18);
            this.lblNumeroTramite.TabIndex = 1;
            // 
            // ctlFechaEnvio
            // 
            this.ctlFechaEnvio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaEnvio.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlFechaEnvio.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFechaEnvio.Location = new System.Drawing.Point(321, 44);
            this.ctlFechaEnvio.Mask = "00/00/0000";
            this.ctlFechaEnvio.Name = "ctlFechaEnvio";
            this.ctlFechaEnvio.Size = new System.Drawing.Size(76, 20);
            this.ctlFechaEnvio.TabIndex = 4;
            this.ctlFechaEnvio.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecEmision
            // 
            this.ctlFecEmision.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecEmision.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlFecEmision.Enabled = false;
            this.ctlFecEmision.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecEmision.Location = new System.Drawing.Point(321, 19);
            this.ctlFecEmision.Mask = "00/00/0000";
            this.ctlFecEmision.Name = "ctlFecEmision";
            this.ctlFecEmision.ReadOnly = true;
            this.ctlFecEmision.Size = new System.Drawing.Size(76, 20);
            this.ctlFecEmision.TabIndex = 3;
            this.ctlFecEmision.ValidatingType = typeof(System.DateTime);
            // 
            // ctlNroInforme
            // 
            this.ctlNroInforme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroInforme.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlNroInforme.Comment = "";
            this.ctlNroInforme.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroInforme.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroInforme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNroInforme.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNroInforme.Location = new System.Drawing.Point(87, 27);
            this.ctlNroInforme.Name = "ctlNroInforme";
            this.ctlNroInforme.Size = new System.Drawing.Size(100, 20);
            this.ctlNroInforme.TabIndex = 0;
            this.ctlNroInforme.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numeral;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(248, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 51;
            this.label4.Text = "Fecha Envio";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(239, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 50;
            this.label8.Text = "Fecha Emisión";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(6, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 47;
            this.label11.Text = "Nº de LM";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(6, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Nº Informe";
            // 
            // fundamento
            // 
            this.fundamento.AutoSize = true;
            this.fundamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fundamento.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fundamento.Location = new System.Drawing.Point(4, 134);
            this.fundamento.Name = "fundamento";
            this.fundamento.Size = new System.Drawing.Size(69, 13);
            this.fundamento.TabIndex = 55;
            this.fundamento.Text = "Fundamento:";
            // 
            // ctlFundamento
            // 
            this.ctlFundamento.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlFundamento.Location = new System.Drawing.Point(71, 131);
            this.ctlFundamento.MaxLength = 400;
            this.ctlFundamento.Name = "ctlFundamento";
            this.ctlFundamento.Size = new System.Drawing.Size(329, 93);
            this.ctlFundamento.TabIndex = 56;
            this.ctlFundamento.Text = "";
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdImprimir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdImprimir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.cmdImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdImprimir.Location = new System.Drawing.Point(195, 239);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(77, 27);
            this.cmdImprimir.TabIndex = 58;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdImprimir.UseVisualStyleBackColor = false;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSalir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSalir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.cmdSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSalir.Location = new System.Drawing.Point(278, 239);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(77, 27);
            this.cmdSalir.TabIndex = 59;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSalir.UseVisualStyleBackColor = false;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGuardar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGuardar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGuardar.Location = new System.Drawing.Point(112, 239);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(77, 27);
            this.cmdGuardar.TabIndex = 57;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdGuardar.UseVisualStyleBackColor = false;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // InformeVisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 278);
            this.Controls.Add(this.cmdImprimir);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.cmdGuardar);
            this.Controls.Add(this.ctlFundamento);
            this.Controls.Add(this.fundamento);
            this.Controls.Add(this.grupoDatos);
            this.Name = "InformeVisa";
            this.Text = "InformeVisa";
            this.Load += new System.EventHandler(this.InformeVisa_Load);
            this.grupoDatos.ResumeLayout(false);
            this.grupoDatos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
	}
}
