/*
 * Shows a person's data read-only and lets the officer clear each alert that the caller says the
 * person has, using a nested dialog for each alert. The caller first calls AsignaVariables and
 * then shows the form, and Load fills the fields and hides the controls for any alert the person
 * lacks. Each successful clear sets its own flag, disables its button and re-runs
 * ValidacionesTotales, which is what enables Finalizar. After the dialog closes, the caller reads
 * bValidoAlerta, RetornaVariable for the migratory document and RetornaVariableAutorizacion for
 * the travel authorization. The RQ/Interpol path first checks an official letter through
 * Globales.ServicioRemoto.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    /// <summary>
    /// Modal dialog that shows the person's data and lets the officer clear a migratory alert or an
    /// RQ/Interpol alert. It closes with OK only once a cleared alert is one the person has.
    /// </summary>
    public class FrmAutorizaAlerta : Form
    {
        private IContainer components;
        private Panel PanSuperior;
        private Label label2;
        private TextBox TxtNacionalidad;
        private TextBox TxtCodigoPais;
        private TextBox TxtApellidos;
        private Label label1;
        private TextBox TxtNombres;
        private Label label3;
        private TextBox TxtNombreDocumento;
        private TextBox TxtTipoDocumento;
        private Label label4;
        private Label label6;
        private TextBox TxtNacimiento;
        private TextBox TxtSexo;
        private Label label5;
        private Button CmdFinalizar;
        /// <summary>
        /// Set to true only in Finalizar, before DialogResult, so the caller can read it once
        /// ShowDialog returns.
        /// </summary>
        public bool bValidoAlerta;
        private Label LblEstadoAlerta;
        private Label label9;
        protected Button CmdAlertaEcuador;
        /// <summary>
        /// Set by AsignaVariables and read by Load and ValidacionesTotales. Each flag decides
        /// whether that alert's button can be seen and whether clearing it counts.
        /// </summary>
        public bool bTieneAlertaMigratoria;
        /// <summary>
        /// Load can reset this to false, so after Load it may differ from the value the caller
        /// passed in.
        /// </summary>
        public bool bTieneRQ_Interpol;
        /// <summary>
        /// Set only when the matching nested dialog returns OK, and never reset. Each alert
        /// therefore counts at most once per form instance.
        /// </summary>
        private bool bValidoAlertaMigratoria;
        private bool bValidoRQ_Interpol;
        private Label LblRqInterpol;
        private Label label8;
        protected Button CmdRqInterpol;
        private SalidaAutorizada m_salida;
        /// <summary>
        /// A new empty document until the alliance dialog returns OK, which replaces it with that
        /// dialog's result.
        /// </summary>
        private AlertaMigratoriaDocumento oDocumento = new AlertaMigratoriaDocumento();
        /// <summary>
        /// A default instance until AsignaVariables replaces it. Load reads its fields directly.
        /// </summary>
        private Peruano oPeruano = new Peruano();
        private string sIdDocumento = "";
        private string sNumeroDocumento = "";
        /// <summary>
        /// Compared as-is with "E" in Load and with the trimmed Tipo of the letter in the
        /// RQ/Interpol path.
        /// </summary>
        public string m_tipoMovimiento = "";

        public FrmAutorizaAlerta()
        {
            InitializeComponent();
        }

        private void FrmAutorizaAlerta_Load(System.Object sender, System.EventArgs e)
        {
            CargaDatosPersona();
        }

        private void CmdFinalizar_Click(System.Object sender, System.EventArgs e)
        {
            Finalizar();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. When no alert is cleared the form stays
        /// open and bValidoAlerta keeps its value.
        /// </summary>
        private void Finalizar()
        {
            if (ValidacionesTotales())
            {
                bValidoAlerta = true;
                base.DialogResult = DialogResult.OK;
            }
        }

        private void CmdAlertaEcuador_Click(System.Object sender, System.EventArgs e)
        {
            LlamaFormulario();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load copies these values into the
        /// display and sets which alert controls are visible.
        /// </summary>
        public void AsignaVariables(Peruano oPer, string IdDocumento, string sNumeroDoc, bool bTieneAlertaMigratoriaTemp, bool bTieneRQ_InterpolTemp, string sTipoMov)
        {
            oPeruano = oPer;
            sIdDocumento = IdDocumento;
            sNumeroDocumento = sNumeroDoc;
            bTieneAlertaMigratoria = bTieneAlertaMigratoriaTemp;
            bTieneRQ_Interpol = bTieneRQ_InterpolTemp;
            m_tipoMovimiento = sTipoMov;
        }

        private void CargaDatosPersona()
        {
            TxtCodigoPais.Text = oPeruano.IdPaisNacionalidad;
            // The nationality text comes from Globales.PaisMaestro, keyed by the same id that
            // TxtCodigoPais shows.
            TxtNacionalidad.Text = Globales.PaisMaestro[oPeruano.IdPaisNacionalidad].Nacionalidad;
            TxtNombres.Text = oPeruano.Nombre;
            // Joined with one space, so an empty maternal surname leaves a trailing space. That
            // text, plus a comma, is later passed to the travel-authorization dialog.
            TxtApellidos.Text = oPeruano.ApellidoPaterno + " " + oPeruano.ApellidoMaterno;
            TxtSexo.Text = oPeruano.Sexo;
            // ToShortDateString formats the date using the current culture.
            TxtNacimiento.Text = oPeruano.FechaNacimiento.ToShortDateString();
            TxtTipoDocumento.Text = sIdDocumento;
            TxtNombreDocumento.Text = sNumeroDocumento;
            // On an "E" movement the RQ/Interpol alert is dropped. Its controls stay hidden, and
            // that alert can no longer satisfy ValidacionesTotales.
            if (m_tipoMovimiento == "E")
            {
                bTieneRQ_Interpol = false;
            }
            // When both flags are false, neither alert button is visible, ValidacionesTotales can
            // never be true and Finalizar stays disabled.
            CmdAlertaEcuador.Visible = bTieneAlertaMigratoria;
            LblEstadoAlerta.Visible = bTieneAlertaMigratoria;
            label9.Visible = bTieneAlertaMigratoria;
            CmdRqInterpol.Visible = bTieneRQ_Interpol;
            LblRqInterpol.Visible = bTieneRQ_Interpol;
            label8.Visible = bTieneRQ_Interpol;
        }

        /// <summary>
        /// Returns the initial empty document unless the alert form ended with OK.
        /// </summary>
        public AlertaMigratoriaDocumento RetornaVariable()
        {
            return oDocumento;
        }

        public Torbeto.Sim.Entidad.SalidaAutorizada RetornaVariableAutorizacion()
        {
            return m_salida;
        }

        private void LlamaFormulario()
        {
            // When the person is null, clicking the button does nothing.
            if (oPeruano != null)
            {
                FrmDocumentoAlianzaPacifico formDA = new FrmDocumentoAlianzaPacifico();
                formDA.ShowDialog();
                if (formDA.DialogResult == DialogResult.OK)
                {
                    // The returned document is linked to this person by IdPersona before it is
                    // kept for RetornaVariable.
                    oDocumento = formDA.RetornaVariable();
                    oDocumento.uIdPersona = oPeruano.IdPersona;
                    LblEstadoAlerta.Text = "AUTORIZADO";
                    bValidoAlertaMigratoria = true;
                    // Disabling the button stops the same alert from being cleared twice.
                    CmdAlertaEcuador.Enabled = false;
                    // Re-evaluated here because CmdFinalizar starts disabled and only a cleared
                    // alert can enable it.
                    CmdFinalizar.Enabled = ValidacionesTotales();
                }
                else
                {
                    // Cancelling changes neither the flag nor the button, so the officer can try
                    // again.
                    LblEstadoAlerta.Text = "PENDIENTE";
                }
            }
        }

        private void CmdRqInterpol_Click(System.Object sender, System.EventArgs e)
        {
            LlamaFormularioRQ_Interpol();
        }

        /// <summary>
        /// Checks an official letter before it can clear the alert. The checks run in order: year,
        /// number, lookup, not used, matching direction, same person. Any failure returns without
        /// changing the alert state.
        /// </summary>
        private void LlamaFormularioRQ_Interpol()
        {
            try
            {
                // The comma is added here and sent as the surname argument of
                // FrmAutorizacionViaje. The names are trimmed, but the surname text is not.
                string apellidos = this.TxtApellidos.Text + ",";
                string nombres = this.TxtNombres.Text.Trim();
                // The year default comes from the server's date rather than the local clock.
                DateTime fechaActual = Globales.ServicioRemoto.FechaActual();
                string year = InputBoxSmall.ShowInputBoxSmall("Ingrese el año de Oficio Migraciones:", "Año", fechaActual.Year.ToString(), false);
                // The default is the server's current year. Only the trimmed length of 4 is
                // checked, not whether it is a number.
                if (year.Trim().Length != 4)
                {
                    MessageBox.Show("Ingrese correctamente el año del Oficio que desea ver.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The letter number starts empty and is not trimmed. Only an empty answer is
                // rejected.
                string numOficio = InputBoxSmall.ShowInputBoxSmall("Ingrese el numero de Oficio Migraciones:", "Oficio", "", false);
                if (numOficio.Length == 0 || numOficio == "")
                {
                    MessageBox.Show("Ingrese correctamente el numero de Oficio");
                    return;
                }

                // The letter is looked up by year, number and the configured dependency.
                OficioRq oficioRq = Globales.ServicioRemoto.OficioRqLeerNum(year, numOficio, Globales.DependenciaConfigurada);
                // Null means no letter matched that year, number and dependency.
                if (oficioRq == null)
                {
                    MessageBox.Show("El número de Oficio Migraciones ingresado no es correcto.", "Revisar:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // A letter that was already used for a movement cannot clear the alert again.
                if (oficioRq.OficioUsado == true)
                {
                    MessageBox.Show("El Oficio ya fue usado para un movimiento migratorio.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Any Tipo other than "S" is reported as Entrada.
                if (m_tipoMovimiento != oficioRq.Tipo.Trim())
                {
                    MessageBox.Show("No se puede registrar, la Autorización es de " + (oficioRq.Tipo.Trim() == "S" ? "Salida" : "Entrada"), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // If the linked movement is not found, the method returns without a message.
                MovMigra movMigratorio = Globales.ServicioRemoto.MovMigraLeer(oficioRq.IdMovMigratorio);
                if (movMigratorio != null)
                {

                    // The letter's movement must belong to this person, compared by IdPersona.
                    if (movMigratorio.IdPersona != oPeruano.IdPersona)
                    {
                        MessageBox.Show("El oficio no le pertenece a la persona seleccionada", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else { return; }

                // The trimmed given names come from the read-only text box that Load filled.
                FrmAutorizacionViaje formAutoViaje = new FrmAutorizacionViaje(apellidos, nombres, null);
                // The dialog is shown with this form as its owner, and only OK clears the alert.
                if (formAutoViaje.ShowDialog(this) == DialogResult.OK)
                {
                    LblRqInterpol.Text = "AUTORIZADO";
                    bValidoRQ_Interpol = true;
                    // Kept for RetornaVariableAutorizacion. It stays null until this alert is
                    // cleared.
                    m_salida = formAutoViaje.salida;
                    CmdRqInterpol.Enabled = false;
                    CmdFinalizar.Enabled = ValidacionesTotales();
                }
                else
                {
                    // As in the migratory path, the flag and the button stay as they were, so the
                    // officer can retry the whole letter check.
                    LblRqInterpol.Text = "PENDIENTE";
                }
            }
            catch (Exception err)
            {
                // Any exception thrown by the remote calls or the dialogs is passed on to
                // SimException.LanzarError.
                SimException.LanzarError(err);
            }
        }
        /// <summary>
        /// Reads only the four flags. Both clear paths call it to enable Finalizar, and Finalizar
        /// calls it again before closing.
        /// </summary>
        private bool ValidacionesTotales()
        {
            // && binds tighter than ||, so clearing any one alert that the person actually has is
            // enough. For example, a migratory alert that is cleared while the RQ/Interpol alert
            // is still pending gives true || false, which is true.
            return bValidoAlertaMigratoria && bTieneAlertaMigratoria || bValidoRQ_Interpol && bTieneRQ_Interpol;
        }
        /// <summary>
        /// Disposes the components container only if one was created, then lets the base Form
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires Load and the three button handlers. CmdFinalizar starts
        /// disabled, both status labels start as PENDIENTE, and the person's text boxes are
        /// read-only and skipped by Tab.
        /// </summary>
        private void InitializeComponent()
        {
            PanSuperior = new Panel();
            label6 = new Label();
            TxtNacimiento = new TextBox();
            TxtSexo = new TextBox();
            label5 = new Label();
            TxtNombreDocumento = new TextBox();
            TxtTipoDocumento = new TextBox();
            label4 = new Label();
            TxtNombres = new TextBox();
            label3 = new Label();
            TxtApellidos = new TextBox();
            label1 = new Label();
            TxtNacionalidad = new TextBox();
            TxtCodigoPais = new TextBox();
            label2 = new Label();
            LblEstadoAlerta = new Label();
            label9 = new Label();
            CmdFinalizar = new Button();
            CmdAlertaEcuador = new Button();
            LblRqInterpol = new Label();
            label8 = new Label();
            CmdRqInterpol = new Button();
            PanSuperior.SuspendLayout();
            SuspendLayout();

            PanSuperior.BorderStyle = BorderStyle.FixedSingle;
            PanSuperior.Controls.Add(label6);
            PanSuperior.Controls.Add(TxtNacimiento);
            PanSuperior.Controls.Add(TxtSexo);
            PanSuperior.Controls.Add(label5);
            PanSuperior.Controls.Add(TxtNombreDocumento);
            PanSuperior.Controls.Add(TxtTipoDocumento);
            PanSuperior.Controls.Add(label4);
            PanSuperior.Controls.Add(TxtNombres);
            PanSuperior.Controls.Add(label3);
            PanSuperior.Controls.Add(TxtApellidos);
            PanSuperior.Controls.Add(label1);
            PanSuperior.Controls.Add(TxtNacionalidad);
            PanSuperior.Controls.Add(TxtCodigoPais);
            PanSuperior.Controls.Add(label2);
            PanSuperior.Location = new Point(12, 12);
            PanSuperior.Name = "PanSuperior";
            PanSuperior.Size = new Size(597, 157);
            PanSuperior.TabIndex = 0;

            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(386, 118);
            label6.Name = "label6";
            label6.Size = new Size(80, 15);
            label6.TabIndex = 28;
            label6.Text = "Nacimiento";

            TxtNacimiento.CharacterCasing = CharacterCasing.Upper;
            TxtNacimiento.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtNacimiento.Location = new Point(469, 115);
            TxtNacimiento.MaxLength = 500;
            TxtNacimiento.Name = "TxtNacimiento";
            TxtNacimiento.ReadOnly = true;
            TxtNacimiento.Size = new Size(108, 21);
            TxtNacimiento.TabIndex = 27;
            TxtNacimiento.TabStop = false;
            TxtNacimiento.TextAlign = HorizontalAlignment.Center;

            TxtSexo.CharacterCasing = CharacterCasing.Upper;
            TxtSexo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtSexo.Location = new Point(107, 115);
            TxtSexo.MaxLength = 500;
            TxtSexo.Name = "TxtSexo";
            TxtSexo.ReadOnly = true;
            TxtSexo.Size = new Size(103, 21);
            TxtSexo.TabIndex = 26;
            TxtSexo.TabStop = false;
            TxtSexo.TextAlign = HorizontalAlignment.Center;

            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(9, 118);
            label5.Name = "label5";
            label5.Size = new Size(39, 15);
            label5.TabIndex = 25;
            label5.Text = "Sexo";

            TxtNombreDocumento.CharacterCasing = CharacterCasing.Upper;
            TxtNombreDocumento.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtNombreDocumento.Location = new Point(216, 88);
            TxtNombreDocumento.MaxLength = 500;
            TxtNombreDocumento.Name = "TxtNombreDocumento";
            TxtNombreDocumento.ReadOnly = true;
            TxtNombreDocumento.Size = new Size(361, 21);
            TxtNombreDocumento.TabIndex = 24;
            TxtNombreDocumento.TabStop = false;

            TxtTipoDocumento.CharacterCasing = CharacterCasing.Upper;
            TxtTipoDocumento.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtTipoDocumento.Location = new Point(107, 88);
            TxtTipoDocumento.MaxLength = 500;
            TxtTipoDocumento.Name = "TxtTipoDocumento";
            TxtTipoDocumento.ReadOnly = true;
            TxtTipoDocumento.Size = new Size(103, 21);
            TxtTipoDocumento.TabIndex = 23;
            TxtTipoDocumento.TabStop = false;
            TxtTipoDocumento.TextAlign = HorizontalAlignment.Center;

            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.Location = new Point(9, 91);
            label4.Name = "label4";
            label4.Size = new Size(80, 15);
            label4.TabIndex = 22;
            label4.Text = "Documento";

            TxtNombres.CharacterCasing = CharacterCasing.Upper;
            TxtNombres.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtNombres.Location = new Point(107, 61);
            TxtNombres.MaxLength = 500;
            TxtNombres.Name = "TxtNombres";
            TxtNombres.ReadOnly = true;
            TxtNombres.Size = new Size(470, 21);
            TxtNombres.TabIndex = 21;
            TxtNombres.TabStop = false;

            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(9, 64);
            label3.Name = "label3";
            label3.Size = new Size(65, 15);
            label3.TabIndex = 20;
            label3.Text = "Nombres";

            TxtApellidos.CharacterCasing = CharacterCasing.Upper;
            TxtApellidos.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtApellidos.Location = new Point(107, 34);
            TxtApellidos.MaxLength = 500;
            TxtApellidos.Name = "TxtApellidos";
            TxtApellidos.ReadOnly = true;
            TxtApellidos.Size = new Size(470, 21);
            TxtApellidos.TabIndex = 19;
            TxtApellidos.TabStop = false;

            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(9, 37);
            label1.Name = "label1";
            label1.Size = new Size(66, 15);
            label1.TabIndex = 18;
            label1.Text = "Apellidos";

            TxtNacionalidad.CharacterCasing = CharacterCasing.Upper;
            TxtNacionalidad.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtNacionalidad.Location = new Point(216, 7);
            TxtNacionalidad.MaxLength = 500;
            TxtNacionalidad.Name = "TxtNacionalidad";
            TxtNacionalidad.ReadOnly = true;
            TxtNacionalidad.Size = new Size(361, 21);
            TxtNacionalidad.TabIndex = 17;
            TxtNacionalidad.TabStop = false;

            TxtCodigoPais.CharacterCasing = CharacterCasing.Upper;
            TxtCodigoPais.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtCodigoPais.Location = new Point(107, 7);
            TxtCodigoPais.MaxLength = 500;
            TxtCodigoPais.Name = "TxtCodigoPais";
            TxtCodigoPais.ReadOnly = true;
            TxtCodigoPais.Size = new Size(103, 21);
            TxtCodigoPais.TabIndex = 16;
            TxtCodigoPais.TabStop = false;
            TxtCodigoPais.TextAlign = HorizontalAlignment.Center;

            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(9, 10);
            label2.Name = "label2";
            label2.Size = new Size(92, 15);
            label2.TabIndex = 15;
            label2.Text = "Nacionalidad";
            
            LblEstadoAlerta.AutoSize = true;
            LblEstadoAlerta.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LblEstadoAlerta.Location = new Point(252, 199);
            LblEstadoAlerta.Name = "LblEstadoAlerta";
            LblEstadoAlerta.Size = new Size(85, 15);
            LblEstadoAlerta.TabIndex = 4;
            LblEstadoAlerta.Text = "PENDIENTE";

            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.Location = new Point(191, 199);
            label9.Name = "label9";
            label9.Size = new Size(55, 15);
            label9.TabIndex = 3;
            label9.Text = "Estado:";

            CmdFinalizar.Enabled = false;
            CmdFinalizar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            CmdFinalizar.Image = Properties.Resources.BuscaPersona;
            CmdFinalizar.ImageAlign = ContentAlignment.MiddleLeft;
            CmdFinalizar.Location = new Point(501, 267);
            CmdFinalizar.Name = "CmdFinalizar";
            CmdFinalizar.Size = new Size(108, 38);
            CmdFinalizar.TabIndex = 3;
            CmdFinalizar.Text = "Finalizar";
            CmdFinalizar.TextAlign = ContentAlignment.MiddleRight;
            CmdFinalizar.UseVisualStyleBackColor = true;
            CmdFinalizar.Click += new EventHandler(CmdFinalizar_Click);

            CmdAlertaEcuador.BackColor = Color.LightSteelBlue;
            CmdAlertaEcuador.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            CmdAlertaEcuador.ImageAlign = ContentAlignment.MiddleLeft;
            CmdAlertaEcuador.Location = new Point(12, 175);
            CmdAlertaEcuador.Name = "CmdAlertaEcuador";
            CmdAlertaEcuador.Size = new Size(159, 62);
            CmdAlertaEcuador.TabIndex = 4;
            CmdAlertaEcuador.Text = "AUTORIZAR ALERTA\r\nPERÚ - ECUADOR\r\n";
            CmdAlertaEcuador.UseVisualStyleBackColor = false;
            CmdAlertaEcuador.Click += new EventHandler(CmdAlertaEcuador_Click);

            LblRqInterpol.AutoSize = true;
            LblRqInterpol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LblRqInterpol.Location = new Point(252, 267);
            LblRqInterpol.Name = "LblRqInterpol";
            LblRqInterpol.Size = new Size(85, 15);
            LblRqInterpol.TabIndex = 7;
            LblRqInterpol.Text = "PENDIENTE";

            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label8.Location = new Point(191, 267);
            label8.Name = "label8";
            label8.Size = new Size(55, 15);
            label8.TabIndex = 5;
            label8.Text = "Estado:";

            CmdRqInterpol.BackColor = Color.LightSteelBlue;
            CmdRqInterpol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            CmdRqInterpol.ImageAlign = ContentAlignment.MiddleLeft;
            CmdRqInterpol.Location = new Point(12, 243);
            CmdRqInterpol.Name = "CmdRqInterpol";
            CmdRqInterpol.Size = new Size(159, 62);
            CmdRqInterpol.TabIndex = 6;
            CmdRqInterpol.Text = "AUTORIZAR ALERTA RQ / INTERPOL\r\n";
            CmdRqInterpol.UseVisualStyleBackColor = false;
            CmdRqInterpol.Click += new EventHandler(CmdRqInterpol_Click);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.AliceBlue;
            ClientSize = new Size(625, 312);
            Controls.Add(LblRqInterpol);
            Controls.Add(label8);
            Controls.Add(CmdRqInterpol);
            Controls.Add(LblEstadoAlerta);
            Controls.Add(label9);
            Controls.Add(CmdAlertaEcuador);
            Controls.Add(CmdFinalizar);
            Controls.Add(PanSuperior);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmAutorizaAlerta";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Autorizar Alertas";
            Load += new EventHandler(FrmAutorizaAlerta_Load);
            PanSuperior.ResumeLayout(false);
            PanSuperior.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
