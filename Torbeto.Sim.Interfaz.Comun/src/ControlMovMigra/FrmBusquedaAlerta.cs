/*
 * Searches for persons with registered alerts, either by document type and number or by names and
 * birth date, and opens the alert detail for a chosen match. Clicking Consultar runs Consulta,
 * which calls ValidacionConsulta to check the fields of the active tab and then
 * ListaPersonaNoAutorizada, which builds a PersonaNoAutorizada filter, queries the remote service
 * and binds the result to DgFicha. The Load handler fills the document-type combo before any
 * search can use it. Double-clicking a grid row passes that row's names and birth date to
 * validarNombresViajero, which fetches active alerts, classifies them and shows
 * FrmPersonNoAutorizada modally. sPermisoModulo is shared state set from outside through
 * AsignaValorPermiso and read at that last step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
	/// <summary>
	/// Form usado para buscar personas con alertas registradas y ver el detalle de sus alertas.
	/// </summary>
	public class FrmBusquedaAlerta : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose only releases it if other
		/// code sets it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private Texto TxtNombre;
		private Texto TxtMaterno;
		private Texto TxtPaterno;
		private System.Windows.Forms.Label label1;
		private MaskedTexto ctlFechaNacimiento;
		private System.Windows.Forms.Button CmdConsulta;
		private System.Windows.Forms.TabControl TabControl;
		private System.Windows.Forms.TabPage TabDocumento;
		private System.Windows.Forms.TabPage TabDatos;
		/// <summary>
		/// Public, so code outside the form can read or preset the chosen document type; its value
		/// comes from IdDocumento as set in CargaTipoDocumento.
		/// </summary>
		public Combox ctlTipoDocumento;
		private System.Windows.Forms.Label lblTipoDocumento;
		private Texto ctlNumeroDocumento;
		/// <summary>
		/// Internal, so other classes in the assembly can reach the result grid.
		/// </summary>
		internal System.Windows.Forms.DataGridView DgFicha;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox ctlAproximadoNombres;
		/// <summary>
		/// Column Names differ from the bound properties: sPaterno binds Paterno, dFechaNacimiento
		/// binds FechaNacimiento, and so on. DgFicha_DoubleClick finds cells by these Names, so
		/// renaming a column breaks the row lookup.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn IdCorrela;
		private System.Windows.Forms.DataGridViewTextBoxColumn sPaterno;
		private System.Windows.Forms.DataGridViewTextBoxColumn sMaterno;
		private System.Windows.Forms.DataGridViewTextBoxColumn sNombre;
		private System.Windows.Forms.DataGridViewTextBoxColumn sSexo;
		private System.Windows.Forms.DataGridViewTextBoxColumn dFechaNacimiento;
		private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisNacimiento;
        /// <summary>
        /// Key passed to ParametroLeer in validarNombresViajero; only AsignaValorPermiso replaces
        /// it.
        /// </summary>
        private string sPermisoModulo = "";

		public FrmBusquedaAlerta()
		{
			// Builds the controls only; the document-type list is loaded later by the Load
			// handler.
			InitializeComponent();
		}

		/// <summary>
		/// Enter moves focus through Paterno, Materno, Nombre and the date, then to Consultar. It
		/// never starts the search, so the user still presses the button.
		/// </summary>
		private void TxtPaterno_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Return) TxtMaterno.Focus();
		}

		private void TxtMaterno_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Return) TxtNombre.Focus();
		}

		private void TxtNombre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Return) ctlFechaNacimiento.Focus();
		}

		private void ctlFechaNacimiento_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Return) CmdConsulta.Focus();
		}

		private void CmdConsulta_Click(object sender, System.EventArgs e)
		{
			Consulta();
		}

		private void FrmBusquedaAlerta_Load(object sender, System.EventArgs e)
		{
			CargaTipoDocumento();
			// Only the designer columns are shown, bound by DataPropertyName. DgFicha_DoubleClick
			// reads cells by column Name (sPaterno, dFechaNacimiento), not by property name.
			DgFicha.AutoGenerateColumns = false;
		}

		/// <summary>
		/// Runs only after ValidacionConsulta passes. Every failure, from reading SelectedValue to
		/// the remote call, is handed to SimException.LanzarError.
		/// </summary>
		private void ListaPersonaNoAutorizada()
		{
			// This empty list is replaced by whatever the service returns.
			List<PersonaNoAutorizada> ListaPersonaNoAutorizada = new List<PersonaNoAutorizada>();
			PersonaNoAutorizada FiltroPersonaNoAut = new PersonaNoAutorizada();
			try
			{
				// Both the document and name filters are always filled. sTipo marks which tab was
				// active: index 0 (Documentos) gives "01" and any other tab gives "02".
				FiltroPersonaNoAut.sTipo = TabControl.SelectedIndex == 0 ? "01" : "02";
				FiltroPersonaNoAut.sNumDocIdentidad = ctlNumeroDocumento.Text.Trim();
				// This needs a selected document type even on the names tab. A null SelectedValue
				// throws here and goes to the catch.
				FiltroPersonaNoAut.sIdDocumento = ctlTipoDocumento.SelectedValue.ToString();
				FiltroPersonaNoAut.Paterno = TxtPaterno.Text.Trim();
				FiltroPersonaNoAut.Materno = TxtMaterno.Text.Trim();
				FiltroPersonaNoAut.Nombre = TxtNombre.Text.Trim();
				// Approximate mode wraps every name part in %. For example, "PEREZ" becomes
				// "%PEREZ%", and an empty field becomes "%%".
				if (ctlAproximadoNombres.Checked)
				{
					FiltroPersonaNoAut.Paterno = "%" + FiltroPersonaNoAut.Paterno + "%";
					FiltroPersonaNoAut.Materno = "%" + FiltroPersonaNoAut.Materno + "%";
					FiltroPersonaNoAut.Nombre = "%" + FiltroPersonaNoAut.Nombre + "%";
				}
				// The empty date mask 00/00/0000 trims to "/  /", so a blank date sends a null
				// filter. A partly typed date fails Convert.ToDateTime and the exception reaches
				// SimException.LanzarError.
				if (ctlFechaNacimiento.Text.Trim() == "/  /")
				{
					FiltroPersonaNoAut.FechaNacimiento = null;
				}
				else
				{
					FiltroPersonaNoAut.FechaNacimiento = Convert.ToDateTime(ctlFechaNacimiento.Text.Trim());
				}                
                // DataSource is assigned only after the call returns, so a failed search leaves
                // the previous rows in the grid.
                ListaPersonaNoAutorizada = Globales.ServicioRemoto.BusquedaPersonalizadaPersonaNoAutorizada(FiltroPersonaNoAut);
				DgFicha.DataSource = ListaPersonaNoAutorizada;
            }
            catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}


		/// <summary>
		/// Validation must pass first; on failure a message has been shown and focus moved, and no
		/// query is made.
		/// </summary>
		private void Consulta()
		{
			if (ValidacionConsulta())
			{
				ListaPersonaNoAutorizada();
			}
		}


		/// <summary>
		/// Only the first failing check shows a message and takes focus. A tab index other than 0
		/// or 1 skips every check and returns true.
		/// </summary>
		private bool ValidacionConsulta()
		{
			bool bRetorno = true;
			// Only used as the out target of TryParse.
			DateTime fechaNac = DateTime.MinValue;
			// The document tab requires a type and a number. The names tab requires the given
			// name, and the empty date mask counts as "no date" and passes.
			if (TabControl.SelectedIndex == 0)
			{
				if (ctlTipoDocumento.SelectedValue == null)
				{
					MessageBox.Show("Selecciona un tipo de documento", "Mensaje",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ctlTipoDocumento.Focus();
					bRetorno = false;
				}
				else if (ctlNumeroDocumento.Text.Trim() == "")
				{
					MessageBox.Show("Registrar el número de documento", "Mensaje",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ctlNumeroDocumento.Focus();
					bRetorno = false;
				}
			}
			else if (TabControl.SelectedIndex == 1)
			{
				if (TxtNombre.Text.Trim() == "")
				{
					MessageBox.Show("Registre el Nombre de la Persona", "Mensaje", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					TxtNombre.Focus();
					bRetorno = false;
				}
				else if (ctlFechaNacimiento.Text.Trim() == "")
				{
					MessageBox.Show("Registre la fecha de nacimiento de la persona", "Mensaje",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ctlFechaNacimiento.Focus();
					bRetorno = false;
				}
				else if (ctlFechaNacimiento.Text.Trim() == "/  /")
				{
					bRetorno = true;
				}
				else if (!DateTime.TryParse(ctlFechaNacimiento.Text.Trim(), out fechaNac) || fechaNac <= DateTime.MinValue)
				{
					// For example, 31/02/2000 fails TryParse whether the culture reads day or
					// month first, so the user sees this message instead of the exception
					// ListaPersonaNoAutorizada would raise.
					MessageBox.Show("Registre un fecha valida", "Mensaje",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ctlFechaNacimiento.Focus();
					bRetorno = false;
				}
			}
			return bRetorno;
		}

		/// <summary>
		/// Looks up active alerts for a name and birth date and shows them in
		/// FrmPersonNoAutorizada. Name parts are reduced to single spaces and only the date part is
		/// sent. Returns DialogResult.None when no alerts are found.
		/// </summary>
		private DialogResult validarNombresViajero(string Paterno, string Materno, string Nombres, DateTime FechaNacimiento)
		{
			// Stays None on the no-alerts path, where no dialog is shown.
			DialogResult result = DialogResult.None;
			// Remains empty unless the investigation parameter is "S".
			var idalertaproyecto = "";
			List<PersonaNoAutorizada> ListaPersonaNoAutorizado = new List<PersonaNoAutorizada>();
			ListaPersonaNoAutorizado = Globales.ServicioRemoto.validarNombresPersonaNoAutorizadaActivoTA(
					Funciones.eliminarEspaciosDejarUno(Paterno),
					Funciones.eliminarEspaciosDejarUno(Materno),
					Funciones.eliminarEspaciosDejarUno(Nombres), FechaNacimiento.Date, TipoSIMPersonaNoAutoriza.INM);
			// Each flag is set by any single alert in the list, never cleared inside the loop.
			bool Requisitoria = false; bool Restrictiva = false; bool InvFiscalizacion = false;
			// The parameter key is the module permission set through AsignaValorPermiso. Only the
			// value "S" turns on the investigation match below.
			string sParametroInvFiscalizacion = Globales.ServicioRemoto.ParametroLeer(this.sPermisoModulo).Valor;
			// The parameter read above runs even when this branch finds no alerts.
			if (ListaPersonaNoAutorizado != null && ListaPersonaNoAutorizado.Count > 0)
			{
				if (sParametroInvFiscalizacion == "S")
				{
					//obtengo el id alerta de fiscalizacion parametro nuevo
					idalertaproyecto = Globales.ServicioRemoto.ParametroLeer("ID_ALERTA_RESTRICTIVA").Valor;
				}
				// Example: with the parameter "S" and a second alert whose IdAlertaInv equals
				// ID_ALERTA_RESTRICTIVA, InvFiscalizacion becomes true and "S" is later sent to
				// AsignaValorParaAlerta.
				foreach (var PersonalNoAutorizado in ListaPersonaNoAutorizado)
				{
					if (PersonalNoAutorizado.TipoAlerta == 0)
					{
						Requisitoria = true;
					}
					else if (PersonalNoAutorizado.TipoAlerta == 1)
					{
						Restrictiva = true;
					}
					// Stops comparing IdAlertaInv once one alert has matched
					// ID_ALERTA_RESTRICTIVA.
					if (sParametroInvFiscalizacion == "S" && InvFiscalizacion == false)
					{
						if (idalertaproyecto == PersonalNoAutorizado.IdAlertaInv)
						{
							InvFiscalizacion = true;
						}
					}
				}
				if (sParametroInvFiscalizacion == "N")
				{
					InvFiscalizacion = false;
				}
				
				// TipoAlerta 0 marks Requisitoria and 1 marks Restrictiva. The constructor without
				// the second argument is used only when every alert is a Requisitoria. Mixed
				// lists, and lists with neither type, take the (list, 1) form.
				if (Restrictiva == true && Requisitoria == false)
				{
					// ShowDialog blocks until the detail form closes, and its DialogResult becomes
					// this method's return value. The owner passed is this form's Parent.
					FrmPersonNoAutorizada FrmNoAutori = new FrmPersonNoAutorizada(ListaPersonaNoAutorizado, 1);
					FrmNoAutori.AsignaValorParaAlerta(InvFiscalizacion == true ? "S":"");
					result = FrmNoAutori.ShowDialog(this.Parent);
				}
				else if (Requisitoria == true && Restrictiva == false)
				{
					FrmPersonNoAutorizada FrmNoAutori = new FrmPersonNoAutorizada(ListaPersonaNoAutorizado);
					FrmNoAutori.AsignaValorParaAlerta(InvFiscalizacion == true ? "S" : "");
					result = FrmNoAutori.ShowDialog(this.Parent);
				}
				else
				{
					FrmPersonNoAutorizada FrmNoAutori = new FrmPersonNoAutorizada(ListaPersonaNoAutorizado, 1);
					FrmNoAutori.AsignaValorParaAlerta(InvFiscalizacion == true ? "S" : "");
					result = FrmNoAutori.ShowDialog(this.Parent);
				}
			}
			else
			{
				MessageBox.Show("La persona seleccionada no tiene alertas registradas.", "Mensaje", MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
				TxtPaterno.Focus();
			}
			return result;
		}

		/// <summary>
		/// Must be called before a grid double-click, because validarNombresViajero reads the
		/// parameter named by this value. It defaults to "".
		/// </summary>
		public void AsignaValorPermiso(string sPermiso)
		{
			// Stores the key for later; nothing is read until a row is double-clicked.
			this.sPermisoModulo = sPermiso;
		}

		/// <summary>
		/// Carga la relacion de los tipos de documento de identificación admitidos en la aplicación
		/// </summary>
		private void CargaTipoDocumento()
		{

			// Lists only documents that are Activo and UsoViajeCmp, sorted by IdDocumento
			// ascending. IdDocumento is the value sent as sIdDocumento.
			List<Documento> oListDocumentos = new List<Documento>(Globales.DocumentoMaestro.Values);
			MemberMatch<Documento> Filtrado = new MemberMatch<Documento>();
			Filtrado.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
			Filtrado.FindClasses.Add(new FindClass("UsoViajeCmp", true, TipoComparacion.Igual));
			Filtrado.UnionType = TipoUnion.All;
			oListDocumentos = oListDocumentos.FindAll(Filtrado.Match);
			MemberComparer<Documento> Orden = new MemberComparer<Documento>();
			Orden.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
			oListDocumentos.Sort(Orden);
			// ValueMember is IdDocumento, so SelectedValue yields the document id that
			// ListaPersonaNoAutorizada sends as sIdDocumento.
			ctlTipoDocumento.DataSource = oListDocumentos;
			ctlTipoDocumento.DisplayMember = "IdDocumento";
			ctlTipoDocumento.DisplayMember2 = "Descripcion";
			ctlTipoDocumento.ValueMember = "IdDocumento";
		} //CargaTipoDocumento

        /// <summary>
        /// Works on the current row, not the clicked cell. Convert.ToString turns a null name cell
        /// into an empty string before it is sent to the service.
        /// </summary>
        private void DgFicha_DoubleClick(object sender, EventArgs e)
        {
            // The guard keeps an empty grid from indexing CurrentRow. A row without a birth date
            // is looked up with today's date.
            if (DgFicha.RowCount > 0)
            {
                string sPaterno = Convert.ToString(DgFicha.Rows[DgFicha.CurrentRow.Index].Cells["sPaterno"].Value);
                string sMaterno = Convert.ToString(DgFicha.Rows[DgFicha.CurrentRow.Index].Cells["sMaterno"].Value);
                string sNombre = Convert.ToString(DgFicha.Rows[DgFicha.CurrentRow.Index].Cells["sNombre"].Value);
                DateTime dFechaNacimiento;

                if (DgFicha.Rows[DgFicha.CurrentRow.Index].Cells["dFechaNacimiento"].Value == null)
                {
                    // The time of day is dropped later by FechaNacimiento.Date, so only today's
                    // date reaches the service.
                    dFechaNacimiento = DateTime.Now;
                }
                else
                {
                    // The cell holds the bound FechaNacimiento value, converted back to DateTime
                    // here.
                    dFechaNacimiento = Convert.ToDateTime(DgFicha.Rows[DgFicha.CurrentRow.Index].Cells["dFechaNacimiento"].Value);
                }                

                // The DialogResult returned by validarNombresViajero is discarded here.
                validarNombresViajero(sPaterno, sMaterno, sNombre, dFechaNacimiento);
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here. base.Dispose also disposes the form's
			// child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.CmdConsulta = new System.Windows.Forms.Button();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.TabDocumento = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlTipoDocumento = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.lblTipoDocumento = new System.Windows.Forms.Label();
            this.ctlNumeroDocumento = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TabDatos = new System.Windows.Forms.TabPage();
            this.ctlAproximadoNombres = new System.Windows.Forms.CheckBox();
            this.TxtPaterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFechaNacimiento = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.TxtNombre = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TxtMaterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.DgFicha = new System.Windows.Forms.DataGridView();
            this.IdCorrela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPaterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sMaterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSexo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaNacimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabControl.SuspendLayout();
            this.TabDocumento.SuspendLayout();
            this.TabDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgFicha)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 15);
            this.label1.TabIndex = 15;
            this.label1.Tag = "0";
            this.label1.Text = "Nacimiento";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 15);
            this.label4.TabIndex = 10;
            this.label4.Tag = "0";
            this.label4.Text = "Nombres";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.TabIndex = 8;
            this.label2.Tag = "0";
            this.label2.Text = "Materno";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 15);
            this.label10.TabIndex = 6;
            this.label10.Tag = "0";
            this.label10.Text = "Paterno";
            // 
            // CmdConsulta
            // 
            this.CmdConsulta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdConsulta.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.BuscaPersona;
            this.CmdConsulta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdConsulta.Location = new System.Drawing.Point(138, 258);
            this.CmdConsulta.Name = "CmdConsulta";
            this.CmdConsulta.Size = new System.Drawing.Size(108, 38);
            this.CmdConsulta.TabIndex = 1;
            this.CmdConsulta.Text = "Consultar";
            this.CmdConsulta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdConsulta.UseVisualStyleBackColor = true;
            this.CmdConsulta.Click += new System.EventHandler(this.CmdConsulta_Click);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabDocumento);
            this.TabControl.Controls.Add(this.TabDatos);
            this.TabControl.Location = new System.Drawing.Point(12, 12);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(234, 227);
            this.TabControl.TabIndex = 2;
            // 
            // TabDocumento
            // 
            this.TabDocumento.BackColor = System.Drawing.Color.AliceBlue;
            this.TabDocumento.Controls.Add(this.label3);
            this.TabDocumento.Controls.Add(this.ctlTipoDocumento);
            this.TabDocumento.Controls.Add(this.lblTipoDocumento);
            this.TabDocumento.Controls.Add(this.ctlNumeroDocumento);
            this.TabDocumento.Location = new System.Drawing.Point(4, 24);
            this.TabDocumento.Name = "TabDocumento";
            this.TabDocumento.Padding = new System.Windows.Forms.Padding(3);
            this.TabDocumento.Size = new System.Drawing.Size(226, 199);
            this.TabDocumento.TabIndex = 0;
            this.TabDocumento.Text = "Documentos";
            this.TabDocumento.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(17, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "&Número Documento:";
            // 
            // ctlTipoDocumento
            // 
            this.ctlTipoDocumento.BackColor = System.Drawing.SystemColors.Window;
            this.ctlTipoDocumento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTipoDocumento.DisplayMember = "IdDocumento";
            this.ctlTipoDocumento.DisplayMember2 = "Descripcion";
            this.ctlTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlTipoDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTipoDocumento.ForeColor = System.Drawing.Color.Navy;
            this.ctlTipoDocumento.FormattingEnabled = true;
            this.ctlTipoDocumento.Location = new System.Drawing.Point(19, 32);
            this.ctlTipoDocumento.MostrarListaAlEntrar = true;
            this.ctlTipoDocumento.Name = "ctlTipoDocumento";
            this.ctlTipoDocumento.Size = new System.Drawing.Size(153, 24);
            this.ctlTipoDocumento.TabIndex = 10;
            this.ctlTipoDocumento.ValueMember = "IdDocumento";
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoDocumento.Location = new System.Drawing.Point(16, 14);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(116, 15);
            this.lblTipoDocumento.TabIndex = 9;
            this.lblTipoDocumento.Text = "&Tipo Documento:";
            // 
            // ctlNumeroDocumento
            // 
            this.ctlNumeroDocumento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Comment = "";
            this.ctlNumeroDocumento.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ctlNumeroDocumento.Location = new System.Drawing.Point(19, 79);
            this.ctlNumeroDocumento.Margin = new System.Windows.Forms.Padding(4);
            this.ctlNumeroDocumento.Name = "ctlNumeroDocumento";
            this.ctlNumeroDocumento.Size = new System.Drawing.Size(153, 22);
            this.ctlNumeroDocumento.TabIndex = 12;
            // 
            // TabDatos
            // 
            this.TabDatos.BackColor = System.Drawing.Color.AliceBlue;
            this.TabDatos.Controls.Add(this.ctlAproximadoNombres);
            this.TabDatos.Controls.Add(this.label1);
            this.TabDatos.Controls.Add(this.label10);
            this.TabDatos.Controls.Add(this.label2);
            this.TabDatos.Controls.Add(this.label4);
            this.TabDatos.Controls.Add(this.TxtPaterno);
            this.TabDatos.Controls.Add(this.ctlFechaNacimiento);
            this.TabDatos.Controls.Add(this.TxtNombre);
            this.TabDatos.Controls.Add(this.TxtMaterno);
            this.TabDatos.Location = new System.Drawing.Point(4, 24);
            this.TabDatos.Name = "TabDatos";
            this.TabDatos.Padding = new System.Windows.Forms.Padding(3);
            this.TabDatos.Size = new System.Drawing.Size(226, 199);
            this.TabDatos.TabIndex = 1;
            this.TabDatos.Text = "Nombres";
            this.TabDatos.UseVisualStyleBackColor = true;
            // 
            // ctlAproximadoNombres
            // 
            this.ctlAproximadoNombres.AutoSize = true;
            this.ctlAproximadoNombres.BackColor = System.Drawing.Color.Transparent;
            this.ctlAproximadoNombres.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctlAproximadoNombres.Location = new System.Drawing.Point(118, 169);
            this.ctlAproximadoNombres.Name = "ctlAproximadoNombres";
            this.ctlAproximadoNombres.Size = new System.Drawing.Size(102, 19);
            this.ctlAproximadoNombres.TabIndex = 16;
            this.ctlAproximadoNombres.TabStop = false;
            this.ctlAproximadoNombres.Text = "Apr&oximado";
            this.ctlAproximadoNombres.UseVisualStyleBackColor = false;
            // 
            // TxtPaterno
            // 
            this.TxtPaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPaterno.Comment = "";
            this.TxtPaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtPaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtPaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPaterno.Location = new System.Drawing.Point(6, 26);
            this.TxtPaterno.MaxLength = 30;
            this.TxtPaterno.Name = "TxtPaterno";
            this.TxtPaterno.Size = new System.Drawing.Size(190, 21);
            this.TxtPaterno.TabIndex = 2;
            this.TxtPaterno.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            this.TxtPaterno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPaterno_KeyDown);
            // 
            // ctlFechaNacimiento
            // 
            this.ctlFechaNacimiento.BackColor = System.Drawing.SystemColors.Window;
            this.ctlFechaNacimiento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaNacimiento.ForeColor = System.Drawing.Color.Black;
            this.ctlFechaNacimiento.Location = new System.Drawing.Point(6, 169);
            this.ctlFechaNacimiento.Mask = "00/00/0000";
            this.ctlFechaNacimiento.Name = "ctlFechaNacimiento";
            this.ctlFechaNacimiento.Size = new System.Drawing.Size(76, 21);
            this.ctlFechaNacimiento.TabIndex = 5;
            this.ctlFechaNacimiento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlFechaNacimiento_KeyDown);
            // 
            // TxtNombre
            // 
            this.TxtNombre.BackColor = System.Drawing.SystemColors.Window;
            this.TxtNombre.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNombre.Comment = "";
            this.TxtNombre.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtNombre.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombre.Location = new System.Drawing.Point(6, 118);
            this.TxtNombre.MaxLength = 30;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.Size = new System.Drawing.Size(190, 21);
            this.TxtNombre.TabIndex = 4;
            this.TxtNombre.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            this.TxtNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtNombre_KeyDown);
            // 
            // TxtMaterno
            // 
            this.TxtMaterno.BackColor = System.Drawing.SystemColors.Window;
            this.TxtMaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtMaterno.Comment = "";
            this.TxtMaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtMaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtMaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMaterno.Location = new System.Drawing.Point(6, 73);
            this.TxtMaterno.MaxLength = 30;
            this.TxtMaterno.Name = "TxtMaterno";
            this.TxtMaterno.Size = new System.Drawing.Size(190, 21);
            this.TxtMaterno.TabIndex = 3;
            this.TxtMaterno.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            this.TxtMaterno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtMaterno_KeyDown);
            // 
            // DgFicha
            // 
            this.DgFicha.AllowUserToAddRows = false;
            this.DgFicha.AllowUserToDeleteRows = false;
            this.DgFicha.AllowUserToResizeColumns = false;
            this.DgFicha.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.DgFicha.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgFicha.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgFicha.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgFicha.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgFicha.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgFicha.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdCorrela,
            this.sPaterno,
            this.sMaterno,
            this.sNombre,
            this.sSexo,
            this.dFechaNacimiento,
            this.sIdPaisNacimiento});
            this.DgFicha.Location = new System.Drawing.Point(252, 12);
            this.DgFicha.MultiSelect = false;
            this.DgFicha.Name = "DgFicha";
            this.DgFicha.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgFicha.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgFicha.RowHeadersVisible = false;
            this.DgFicha.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgFicha.Size = new System.Drawing.Size(741, 284);
            this.DgFicha.TabIndex = 3;
            this.DgFicha.DoubleClick += new System.EventHandler(this.DgFicha_DoubleClick);
            // 
            // IdCorrela
            // 
            this.IdCorrela.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.IdCorrela.DataPropertyName = "IdCorrela";
            this.IdCorrela.HeaderText = "IdCorrela";
            this.IdCorrela.Name = "IdCorrela";
            this.IdCorrela.ReadOnly = true;
            this.IdCorrela.Visible = false;
            // 
            // sPaterno
            // 
            this.sPaterno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sPaterno.DataPropertyName = "Paterno";
            this.sPaterno.HeaderText = "Paterno";
            this.sPaterno.Name = "sPaterno";
            this.sPaterno.ReadOnly = true;
            this.sPaterno.Width = 82;
            // 
            // sMaterno
            // 
            this.sMaterno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMaterno.DataPropertyName = "Materno";
            this.sMaterno.HeaderText = "Materno";
            this.sMaterno.Name = "sMaterno";
            this.sMaterno.ReadOnly = true;
            this.sMaterno.Width = 85;
            // 
            // sNombre
            // 
            this.sNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombre.DataPropertyName = "Nombre";
            this.sNombre.HeaderText = "Nombre";
            this.sNombre.Name = "sNombre";
            this.sNombre.ReadOnly = true;
            this.sNombre.Width = 83;
            // 
            // sSexo
            // 
            this.sSexo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sSexo.DataPropertyName = "Sexo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sSexo.DefaultCellStyle = dataGridViewCellStyle4;
            this.sSexo.HeaderText = "Sexo";
            this.sSexo.Name = "sSexo";
            this.sSexo.ReadOnly = true;
            this.sSexo.Width = 64;
            // 
            // dFechaNacimiento
            // 
            this.dFechaNacimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaNacimiento.DataPropertyName = "FechaNacimiento";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.dFechaNacimiento.DefaultCellStyle = dataGridViewCellStyle5;
            this.dFechaNacimiento.HeaderText = "FechaNacimiento";
            this.dFechaNacimiento.Name = "dFechaNacimiento";
            this.dFechaNacimiento.ReadOnly = true;
            this.dFechaNacimiento.Width = 144;
            // 
            // sIdPaisNacimiento
            // 
            this.sIdPaisNacimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacimiento.DataPropertyName = "IdPaisNacimiento";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdPaisNacimiento.DefaultCellStyle = dataGridViewCellStyle6;
            this.sIdPaisNacimiento.HeaderText = "PaisNacimiento";
            this.sIdPaisNacimiento.Name = "sIdPaisNacimiento";
            this.sIdPaisNacimiento.ReadOnly = true;
            this.sIdPaisNacimiento.Width = 133;
            // 
            // FrmBusquedaAlerta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1001, 310);
            this.Controls.Add(this.DgFicha);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.CmdConsulta);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBusquedaAlerta";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Búsqueda Personalizada De Personas Con Alerta";
            this.Load += new System.EventHandler(this.FrmBusquedaAlerta_Load);
            this.TabControl.ResumeLayout(false);
            this.TabDocumento.ResumeLayout(false);
            this.TabDocumento.PerformLayout();
            this.TabDatos.ResumeLayout(false);
            this.TabDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgFicha)).EndInit();
            this.ResumeLayout(false);

        } //InitializeComponent
		#endregion
	}
}
