/*
 * Runs the screen for a procedure that changes a foreign resident's registered data without
 * issuing a new document. Each requested change is stored on the remote service as a
 * ModificacionRce row and shown in dgvDatosMod. Load fills the lookup lists and then opens the
 * procedure search or rebuilds UT for a given number. UT_TramiteCargado loads the beneficiary,
 * card data and grid, and locks or unlocks editing by stage and state. The user picks a data kind,
 * MostrarControlesDatosMod swaps in the matching editor, and AgregarCambio saves it. Events from
 * UE validate stages before they are registered or approved, and UE_EtapasAprobo applies a
 * passport change once the procedure is approved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using System.Diagnostics;
using System.IO;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmTramModDatosSinDocRCE : Form
    {
        /// <summary>
        /// The procedure being worked on, shared by almost every handler. It is set by
        /// UT_TramiteCargado, UB_TramiteCargado and UE_TramiteInmDatos, re-read from the service
        /// before stage actions, and set to null by UT_LimpiarControles; the button handlers do
        /// nothing while it is null.
        /// </summary>
        private TramiteInm tramiteInmActual;
        /// <summary>
        /// Last foreign-resident card read from the service. CargarDatosCarExt and each Validar*
        /// method overwrite it, so it always holds the result of whichever of them ran most
        /// recently.
        /// </summary>
        private CarnetExtranjeria v_carnetExtranjeria;
        /// <summary>
        /// Person tied to the procedure, read from the service in UT_TramiteCargado or taken from
        /// UB when the user changes person. Adding a change and the carnet and quality checks all
        /// depend on it.
        /// </summary>
        private Persona Beneficiario;
        /// <summary>
        /// Current stage as computed by UE.EtapaActual. Its IdEtapa and Estado are compared with
        /// stage ids from Globales.ParametroMaestro to decide which parts of the form are editable.
        /// </summary>
        private EtapaTramiteInm m_etapaActual;
        /// <summary>
        /// Snapshot of every country in the master, active or not, taken when the form is built;
        /// typed nationality codes are resolved against this list, while the F12 picker uses the
        /// filtered m_colPaises.
        /// </summary>
        private List<Pais> ListpaisBen = new List<Pais>(Globales.PaisMaestro.Values);
        /// <summary>
        /// Organization chosen with cmdEntidad or read back for an ORGANI grid row; cmdVerEntidad
        /// opens it for viewing.
        /// </summary>
        private Organizacion m_organizacion;
        /// <summary>
        /// Procedure type passed to the rebuilt UserTramite, to UE when approving or registering
        /// stages, and used to pick earlier procedures of the same type for the history text.
        /// </summary>
        private int m_tipoTramite = 110;
        /// <summary>
        /// Data kinds offered in cmbDatoMod, possibly narrowed by cargarDatoMod. Typed descriptions
        /// are matched against it, and AgregarCambio takes the table and field name of the chosen
        /// kind from it.
        /// </summary>
        private List<DatoRce> colDatoMod;
        private List<EstadoCivil> colEstadoCivil;
        private List<Pais> m_colPaises;
        /// <summary>
        /// One-shot flags for MostrarControlesDatosMod: indexChanged makes it read
        /// cmbDatoMod.SelectedValue, validating makes it read cmbDatoMod.Tag, and each is cleared
        /// once read.
        /// </summary>
        private bool indexChanged;
        private bool validating;
        /// <summary>
        /// Gate for opening the family-member dialog on the TIFAMI kind. It starts false,
        /// cargarDatoMod sets it when the kinds are narrowed, dgvDatosMod_RowEnter holds it false
        /// while it moves the combo and then sets it true, and the dialog clears it after showing.
        /// </summary>
        private bool bandera;
        private Agregado garanteNew = new Agregado();
        private Agregado representanteNew = new Agregado();
        /// <summary>
        /// PTP card last read by ValidarPersonaPTP, or null when the beneficiary has none.
        /// </summary>
        private CarnetPTP v_carnetPtp;
        /// <summary>
        /// Key of the grid row last entered, rebuilt by dgvDatosMod_RowEnter; cmbQuitar_Click sends
        /// this object to the service for deletion rather than reading the current row again.
        /// </summary>
        private ModificacionRce DatoEliminar = new ModificacionRce();

        #region constructores
        /// <summary>
        /// Procedure number handed to the form. Null makes Load start the procedure search, and
        /// cargarDatoMod passes it to the attachment query.
        /// </summary>
        string numTramite = "";
        public FrmTramModDatosSinDocRCE()
        {
            // Set to null and not left as the empty initializer, because Load tests for null; an
            // empty string would take the branch that builds a UserTramite for a number.
            numTramite = null;
            InitializeComponent();
        }
        //nuevo constructor
        public FrmTramModDatosSinDocRCE(string numeroTramite)
        {
            // Stored before InitializeComponent so that Load, which runs later, can rebuild UT for
            // this number.
            numTramite = numeroTramite;
            InitializeComponent();
        }

        #endregion
        #region metodos privados pordefecto

        /// <summary>
        /// Fills the lookup lists before any procedure is loaded, so the editors already have data
        /// when UT_TramiteCargado enables them.
        /// </summary>
        private void FrmTramModDatosSinDocRCE_Load(object sender, EventArgs e)
        {
            // cargarDatoMod reads numTramite, so the constructor must have set it before Load.
            cargarDatoMod();
            cargarEstadoCivil();
            CargarPaises();
            // The modification group starts locked; only UT_TramiteCargado or UE_EtapasRegistro
            // unlock it, and only at the data-modification stage in state "I".
            ModoLecturaGrupoModificacionDatos(true);
            // Set here and not in the designer, which leaves MostrarGarante false.
            UE.MostrarGarante = true;

            // With no number, UT's own search handler is invoked directly so the user is asked for
            // a procedure as soon as the form opens.
            if (numTramite == null)
            {
                UT.cmdBuscarTramite_Click(sender, new EventArgs());

            }
            else
            {
                // The designer-built UT is removed and replaced by one created for the number. The
                // four subscriptions made in InitializeComponent belonged to the old instance, so
                // they are attached again here; without them a loaded procedure would never reach
                // UT_TramiteCargado.
                PageRegistro.Controls.Remove(UT);
                UT = new UserTramite(numTramite, (TipoTramiteIMN)m_tipoTramite);
                UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
                UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
                UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
                UT.Location = new System.Drawing.Point(7, 0);
                PageRegistro.Controls.Add(UT);

            }
        }

        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            // Needs the CONSREQUISITOS permission, plus a procedure and a beneficiary, because
            // FrmRequisito takes the beneficiary's IdCalidad.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true))
            {
                if (tramiteInmActual != null && Beneficiario != null)
                {
                    FrmRequisito frmReq = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                    frmReq.ShowDialog();
                }
            }
        }

        private void CmdDocumentoAdjuntoAgencia_Click(object sender, EventArgs e)
        {
            // Agency attachments need only the procedure number, so no beneficiary or permission
            // check is made.
            if (tramiteInmActual != null)
            {
                FrmDocumentosAdjuntos frmDoc = new FrmDocumentosAdjuntos(tramiteInmActual.NumeroTramite);
                frmDoc.ShowDialog();
            }
        }

        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            // Gated by the CONSHOJARUTA permission; FrmHojaRuta receives the whole procedure
            // object.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    FrmHojaRuta frmhr = new FrmHojaRuta(tramiteInmActual);
                    frmhr.ShowDialog();
                }
            }
        }

        private void cmdUbigeo_Click(object sender, EventArgs e)
        {
            // Lists every district from the master. On OK the code goes to ctlNuevoValor, which is
            // read-only in UBIDOM mode so this picker is the only way to fill it, and the name
            // goes to ctlDetNuevo.
            List<Ubigeo> colUbigeo = new List<Ubigeo>(Globales.DistritoMaestro.Values);
            FrmListaSmall<Ubigeo> m_frmBrowseSmall = new FrmListaSmall<Ubigeo>(colUbigeo, "Distrito del Domicilio");
            m_frmBrowseSmall.BrowseColumns.Add(new BrowseColumnClass("IdUbigeo", "Código", 50, 0));
            m_frmBrowseSmall.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Descripción", 400, 1));
            if (m_frmBrowseSmall.ShowDialog() == DialogResult.OK)
            {
                ctlNuevoValor.Text = m_frmBrowseSmall.Result.IdUbigeo;
                ctlDetNuevo.Text = m_frmBrowseSmall.Result.Nombre;
                m_frmBrowseSmall.Dispose();
            }
        }

        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            // The chosen organization is kept in m_organizacion for cmdVerEntidad. Its numeric id,
            // as text, becomes the value that AgregarCambio saves, and its name is shown beside
            // it.
            FrmEntidadBuscar frmOrganizacionBuscar = new FrmEntidadBuscar();
            frmOrganizacionBuscar.ShowDialog(this);
            if (frmOrganizacionBuscar.DialogResult == DialogResult.OK && frmOrganizacionBuscar.Resultado != null)
            {
                m_organizacion = frmOrganizacionBuscar.Resultado;
                ctlNuevoValor.Text = frmOrganizacionBuscar.Resultado.IdOrganizacion.ToString();
                ctlDetNuevo.Text = frmOrganizacionBuscar.Resultado.Nombre;
            }
        }

        private void cmdVerEntidad_Click(object sender, EventArgs e)
        {
            if (m_organizacion != null)
            {
                FrmEntidadMant frmOrg = new FrmEntidadMant(m_organizacion);
                frmOrg.ShowDialog();
            }
            else
                MessageBox.Show("No registra Entidad", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        private void cmbAgregar_Click(object sender, EventArgs e)
        {
            // A beneficiary must be loaded, and cmbDatoMod.Tag must hold a data id; Tag is set by
            // the combo's Validating handler or by entering a grid row, and an empty Tag means the
            // typed description matched no kind.
            if (Beneficiario != null)
            {
                if (cmbDatoMod.Tag != null && cmbDatoMod.Tag.ToString() != "")
                {
                    DialogResult result = MessageBox.Show("¿ Desea agregar el cambio ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.No)
                        return;

                    // The inputs are cleared afterwards so the next change starts blank.
                    AgregarCambio();

                    ctlNuevoValor.Text = "";
                    ctlDetNuevo.Text = "";
                    ctlNuevaNac.Text = "";

                }
                else
                    MessageBox.Show("Seleccione el dato a modificar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            else
                MessageBox.Show("Se requiere Ingresar Beneficiario", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        private void cmbQuitar_Click(object sender, EventArgs e)
        {
            try
            {
                // Works only while the grid has a current row, and deletes the row recorded in
                // DatoEliminar. The grid is then reloaded from the service and the editors
                // cleared.
                if (dgvDatosMod.CurrentRow != null)
                {
                    DialogResult result = MessageBox.Show("¿ Desea quitar el cambio ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.No)
                        return;

                    Globales.ServicioRemoto.ModificacionRceEliminar(DatoEliminar);
                    CargarGridDatosMod();
                    LimpiarDatoRetirado();

                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Entering a grid row records its key for deletion and loads the saved value back into the
        /// editors, so the user sees and can re-add the stored change.
        /// </summary>
        private void dgvDatosMod_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDatosMod.CurrentRow != null)
                {
                    // The row's bound item is a ModificacionRce because the grid's binding source
                    // is typed to it and CargarGridDatosMod binds a list of them.
                    string snumtram = ((Entidad.ModificacionRce)(dgvDatosMod.Rows[e.RowIndex].DataBoundItem)).NumeroTramite;
                    string siddato = ((Entidad.ModificacionRce)(dgvDatosMod.Rows[e.RowIndex].DataBoundItem)).IdDato;
                    string sdatoant = ((Entidad.ModificacionRce)(dgvDatosMod.Rows[e.RowIndex].DataBoundItem)).DatoAnterior;
                    string sdatonuevo = ((Entidad.ModificacionRce)(dgvDatosMod.Rows[e.RowIndex].DataBoundItem)).DatoNuevo;

                    DatoEliminar = new ModificacionRce();
                    DatoEliminar.NumeroTramite = snumtram;
                    DatoEliminar.IdDato = siddato;
                    DatoEliminar.DatoAnterior = sdatoant;
                    DatoEliminar.DatoNuevo = sdatonuevo;


                    // The kinds are listed again from the service instead of from colDatoMod, so a
                    // row's kind is found even when cargarDatoMod narrowed the combo list.
                    List<DatoRce> colDatoRce = Globales.ServicioRemoto.DatoRceListar();

                    foreach (DatoRce datorce in colDatoRce)
                    {
                        if (datorce.IdDato == siddato)
                        {
                            // Assigning SelectedValue raises SelectedIndexChanged, which runs
                            // MostrarControlesDatosMod; bandera is held false so a TIFAMI row does
                            // not open the family dialog just by being entered.
                            bandera = false;
                            cmbDatoMod.SelectedValue = datorce.IdDato;
                            cmbDatoMod.Tag = datorce.IdDato;
                            bandera = true;
                            break;
                        }
                    }

                    // Setting SelectedValue above cleared every editor, so the saved value is
                    // written only after it. "SEXO  " keeps its two trailing spaces because ids
                    // are six characters wide, like "ESTCIV".
                    if (cmbDatoMod.SelectedValue.ToString() == "SEXO  ")
                    {
                        if (sdatonuevo == "M")
                            rdbSexMas.Checked = true;
                        else if (sdatonuevo == "F")
                            rdbSexFem.Checked = true;

                    }
                    else if (cmbDatoMod.SelectedValue.ToString() == "ESTCIV")
                    {
                        cmbEstadoCivil.SelectedValue = sdatonuevo;
                        cmbEstadoCivil.Tag = sdatonuevo;
                    }
                    else if (cmbDatoMod.SelectedValue.ToString() == "FECNAC")
                    {
                        ctlNuevaFecNac.Text = sdatonuevo;
                    }

                    else if (cmbDatoMod.SelectedValue.ToString() == "NACION")
                    {
                        ctlNuevaNac.Text = sdatonuevo;
                    }
                    else
                    {
                        ctlNuevoValor.Text = sdatonuevo;

                        // UBIDOM and ORGANI also fill ctlDetNuevo with a readable name. For ORGANI
                        // the saved text is converted to an int, so a non-numeric value throws and
                        // is reported by the catch below.
                        if (cmbDatoMod.SelectedValue.ToString() == "UBIDOM")
                            ctlDetNuevo.Text = Globales.ServicioRemoto.UbigeoObtenerNombre(ctlNuevoValor.Text);
                        if (cmbDatoMod.SelectedValue.ToString() == "ORGANI")
                        {
                            m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(ctlNuevoValor.Text));
                            ctlDetNuevo.Text = m_organizacion.Nombre;
                        }
                    }


                }

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Marks that the selection came from the list, so MostrarControlesDatosMod reads
        /// SelectedValue to choose the editor.
        /// </summary>
        private void cmbDatoMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            indexChanged = true;
            MostrarControlesDatosMod();
        }

        /// <summary>
        /// Typed text must equal a kind's Descripcion exactly, after trimming. On a match the id
        /// goes into Tag and the editor is redrawn from Tag; with no match Tag is set to "", which
        /// makes cmbAgregar refuse to add. Empty text leaves Tag as it was.
        /// </summary>
        private void cmbDatoMod_Validating(object sender, CancelEventArgs e)
        {
            if (cmbDatoMod.Text != "")
            {
                MemberMatch<DatoRce> memberMatchDatoRce = new MemberMatch<DatoRce>();
                memberMatchDatoRce.FindClasses.Add(new FindClass("Descripcion", cmbDatoMod.Text.Trim(), TipoComparacion.Igual));

                DatoRce datorce = colDatoMod.Find(memberMatchDatoRce.Match);
                if (datorce != null)
                {
                    cmbDatoMod.Tag = datorce.IdDato;
                    validating = true;
                    MostrarControlesDatosMod();
                }
                else
                    cmbDatoMod.Tag = "";
            }
        }

        private void cmbEstadoCivil_Validating(object sender, CancelEventArgs e)
        {
            if (cmbDatoMod.Text != "")
            {
                // Resolves the typed marital status description to its IdEstadoCivil in Tag, which
                // AgregarCambio falls back on when SelectedValue is null.
                MemberMatch<EstadoCivil> memberMatchEstadoCivil = new MemberMatch<EstadoCivil>();
                memberMatchEstadoCivil.FindClasses.Add(new FindClass("Descripcion", cmbEstadoCivil.Text.Trim(), TipoComparacion.Igual));

                EstadoCivil estciv = colEstadoCivil.Find(memberMatchEstadoCivil.Match);
                if (estciv != null)
                    cmbEstadoCivil.Tag = estciv.IdEstadoCivil;
                else
                    cmbEstadoCivil.Tag = "";
            }
        }

        /// <summary>
        /// Resolves a typed nationality code on each keystroke. The code is padded to three
        /// characters to match the stored IdPais, so "US" is looked up as "US ". A match stores the
        /// id in Tag and shows Nacionalidad in ctlDetNuevo, which ValidaPais later requires.
        /// </summary>
        private void ctlNuevaNac_TextChanged(object sender, EventArgs e)
        {
            if (ctlNuevaNac.Text != "" && ctlNuevaNac.Text != "PER")
            {
                MemberMatch<Pais> memberMatchPaisBen = new MemberMatch<Pais>();
                memberMatchPaisBen.FindClasses.Add(new FindClass("IdPais", ctlNuevaNac.Text.PadRight(3, ' '), TipoComparacion.Igual));

                Pais matchpaisBen = ListpaisBen.Find(memberMatchPaisBen.Match);
                if (matchpaisBen != null)
                {
                    ctlNuevaNac.Tag = matchpaisBen.IdPais;
                    ctlDetNuevo.Text = matchpaisBen.Nacionalidad;
                }
                else
                {
                    ctlNuevaNac.Tag = "";
                    ctlDetNuevo.Text = "";
                }
            }
            else
            {
                ctlNuevaNac.Tag = "";
                ctlDetNuevo.Text = "";
                // "PER" is rejected. Clearing the text raises this handler again with empty text,
                // which clears Tag and ctlDetNuevo on that pass.
                if (ctlNuevaNac.Text == "PER")
                {
                    MessageBox.Show("Beneficiario no puede ser peruano", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlNuevaNac.Tag = "";
                    ctlNuevaNac.Text = "";
                }
            }
        }

        private void ctlNuevaNac_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F12 lists only active countries sorted by code. Writing the chosen code into
                // Text raises TextChanged, which resolves Tag again from the full list.
                if (e.KeyCode == Keys.F12)
                {
                    FrmListaSmall<Pais> m_frmBrowse = new FrmListaSmall<Pais>(m_colPaises, "Nacionalidad");
                    m_frmBrowse.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Código", 50, 0));
                    m_frmBrowse.BrowseColumns.Add(new BrowseColumnClass("Nacionalidad", "Nacionalidad", 200, 1));
                    if (m_frmBrowse.ShowDialog() == DialogResult.OK)
                    {
                        ctlNuevaNac.Text = m_frmBrowse.Result.IdPais;
                        ctlDetNuevo.Text = m_frmBrowse.Result.Nacionalidad;
                        m_frmBrowse.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void tabModRCE_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Branches on the name of SelectedTab and reloads whatever the page shows, so each
            // visit reflects the service's latest data.
            String m_TabPageName = tabModRCE.SelectedTab.Name;
            switch (m_TabPageName)
            {
                case "PageRegistro":
                    // Back on the registration page the procedure is re-read from the service, so
                    // stage changes made on the other tabs show in the header and editors.
                    if (tramiteInmActual != null)
                        ActualizarTramite();

                    break;
                case "PageEtapa":
                    // Without a procedure the stages page cannot load, so selection is sent back
                    // to the first tab with a warning.
                    if (tramiteInmActual == null)
                    {
                        tabModRCE.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar las Etapas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (tramiteInmActual != null)
                    {
                        UE.CargarEtapas(tramiteInmActual);
                        UP.CargarPagos(tramiteInmActual, "", false, 0);
                    }

                    // Any state other than "P" makes every embedded control read-only, the same
                    // rule UT_TramiteCargado applies.
                    if (tramiteInmActual.EstadoActual != "P")
                    {
                        UT.ActivarControlesporEstado(false);
                        UB.ActivarControlesporEstado(false);
                        UE.ControlEtapaModoLectura(true);
                        UP.ControlPagoModoLectura(true);
                    }
                    break;
                case "PagePago":
                    if (tramiteInmActual == null)
                    {
                        tabModRCE.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar los Pagos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (tramiteInmActual != null)
                        UP.CargarPagos(tramiteInmActual, "", false, 0);
                    break;
            }
        }

        #endregion
        #region eventos de usuario controles
        /// <summary>
        /// Returns the form to its no-procedure state: controls are cleared, user controls reset,
        /// editing locked again and the shared fields set to null so the button handlers do nothing
        /// until a new procedure loads.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            UB.LimpiarControlBeneficiario();
            Funciones.LimpiarControles(grupoDatosCE, true, false, true);
            Funciones.LimpiarControles(grupoDatosGenerales, true, true, true);
            // Unbinding the grid leaves RowCount at zero, which UE_EtapasAprobar checks at the
            // modification stage.
            DatosModbindingSource.DataSource = null;
            ModoLecturaGrupoModificacionDatos(true);
            UE.LimpiarControlEtapas();
            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);

            UB.HabilitaAsocBen(true);
            UB.InicializarVariablesBeneficiario();
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();
            tramiteInmActual = null;
            DatoEliminar = null;
            Beneficiario = null;
            lblF12.Visible = false;
            lblDetallesRCE.Text="";
        }

        /// <summary>
        /// Central load for a procedure chosen in UT. It reads the beneficiary, fills UB, works out
        /// the current stage, loads the card data and the grid, and then sets what is editable.
        /// </summary>
        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            if (tramiteInmActual != null)
            {
                UB.CargarDatosPersona(tramiteInmActual);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UB.CargarEtapa(m_etapaActual);
                Guid bid = tramiteInmActual.IdPersona;
                // CargarDatosCarExt may fall back to UltimoCarnet, which reads Beneficiario, so
                // the beneficiary must be assigned first, as it is above.
                CargarDatosCarExt(tramiteInmActual.IdPersona);                
                CargarGridDatosMod();
                // Stage ids come from parameter keys. Association is disabled when the procedure
                // is at some other stage still in state "I", and editing is unlocked only at the
                // data-modification stage in state "I".
                if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(false);
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_SN_DOC"]) && m_etapaActual.Estado == "I")
                {
                    ModoLecturaGrupoModificacionDatos(false);
                }
                // This runs after the unlock above, so a procedure not in state "P" ends read-only
                // even at the modification stage.
                if (tramiteInmActual.EstadoActual != "P")
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ModoLecturaGrupoModificacionDatos(true);
                    UE.RetroEMostrar(false);
                }

                // In state "P", association is re-enabled only at the association stage in "I",
                // and the stage and payment controls become editable.
                if (tramiteInmActual.EstadoActual == "P")
                {
                    if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I"))
                        UB.HabilitaAsocBen(true);
                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    UE.RetroEMostrar(true);

                }
                List<Tramite> lstTramite = new List<Tramite>();
                List<Tramite> lstTmpTramite = new List<Tramite>();
                List<ModificacionRce> lstModRCE = new List<ModificacionRce>();
                List<TramiteInm> lstTmpTramiteInm = new List<TramiteInm>();
                List<TramiteInm> lstTmpTramiteInmAprob = new List<TramiteInm>();
                // The rest builds a read-only history in lblDetallesRCE from earlier procedures of
                // the same type, for the same person, in state "A".
                lblDetallesRCE.Text = "";
                if (Beneficiario == null)
                    return;
                lstTmpTramiteInm = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);

                foreach(TramiteInm tramiteInmTemp in lstTmpTramiteInm)
                {
                    if(tramiteInmTemp.IdTipoTramite == m_tipoTramite && tramiteInmTemp.EstadoActual == "A")
                    {
                        lstTmpTramiteInmAprob.Add(tramiteInmTemp);
                    }
                }

                // With no approved procedures the history stays empty.
                if (lstTmpTramiteInmAprob.Count == 0)
                {
                    return;
                }

                string detallesMod = "";
                string detalle = "";
                // Each stored modification becomes one text block. Coded values are turned into
                // names; other kinds are shown as stored.
                foreach (TramiteInm tramaux in lstTmpTramiteInmAprob)
                {
                    lstModRCE = Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramaux.NumeroTramite);
                    string datoAnterior, datoNuevo;
                    foreach (ModificacionRce modRCE in lstModRCE)
                    {
                        datoAnterior = "";
                        datoNuevo = "";

                        // District codes are shown by the name of the first consolidated entry, or
                        // empty when the service returns nothing.
                        if (modRCE.IdDato == "UBIDOM")
                        {
                            List<Ubigeo> lstMemberMatchUbiDomAnterior;
                            lstMemberMatchUbiDomAnterior = new List<Ubigeo>();
                            lstMemberMatchUbiDomAnterior = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(modRCE.DatoAnterior);
                            if (lstMemberMatchUbiDomAnterior == null || lstMemberMatchUbiDomAnterior.Count == 0)
                            {
                                datoAnterior = "";
                            }
                            else
                            {
                                datoAnterior = lstMemberMatchUbiDomAnterior[0].Nombre;
                            }

                            List<Ubigeo> lstMemberMatchUbiDomNuevo;
                            lstMemberMatchUbiDomNuevo = new List<Ubigeo>();
                            lstMemberMatchUbiDomNuevo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(modRCE.DatoNuevo);
                            if (lstMemberMatchUbiDomNuevo == null || lstMemberMatchUbiDomNuevo.Count == 0)
                            {
                                datoNuevo = "";
                            }
                            else
                            {
                                datoNuevo = lstMemberMatchUbiDomNuevo[0].Nombre;
                            }
                        }

                        // Country codes are shown by the country Nombre, or empty when PaisLeer
                        // finds nothing.
                        if (modRCE.IdDato == "NACION")
                        {
                            Pais natAnt = new Pais();
                            natAnt = Globales.ServicioRemoto.PaisLeer(modRCE.DatoAnterior);
                            if (natAnt == null)
                            {
                                datoAnterior = "";
                            }
                            else
                            {
                                datoAnterior = natAnt.Nombre;
                            }

                            Pais natNue = new Pais();
                            natNue = Globales.ServicioRemoto.PaisLeer(modRCE.DatoNuevo);
                            if (natNue == null)
                            {
                                datoNuevo = "";
                            }
                            else
                            {
                                datoNuevo = natNue.Nombre;
                            }
                        }

                        // Marital status letters C, S, V, D and N are mapped to words here; any
                        // other letter leaves the text empty.
                        if (modRCE.IdDato == "ESTCIV")
                        {
                            if (modRCE.DatoAnterior == "C")
                            { datoAnterior = "CASADO"; }
                            if (modRCE.DatoAnterior == "S")
                            { datoAnterior = "SOLTERO"; }
                            if (modRCE.DatoAnterior == "V")
                            { datoAnterior = "VIUDO"; }
                            if (modRCE.DatoAnterior == "D")
                            { datoAnterior = "DIVORCIADO"; }
                            if (modRCE.DatoAnterior == "N")
                            { datoAnterior = "NO DEFINIDO"; }

                            if (modRCE.DatoNuevo == "C")
                            { datoNuevo = "CASADO"; }
                            if (modRCE.DatoNuevo == "S")
                            { datoNuevo = "SOLTERO"; }
                            if (modRCE.DatoNuevo == "V")
                            { datoNuevo = "VIUDO"; }
                            if (modRCE.DatoNuevo == "D")
                            { datoNuevo = "DIVORCIADO"; }
                            if (modRCE.DatoNuevo == "N")
                            { datoNuevo = "NO DEFINIDO"; }
                        }

                        if (modRCE.IdDato == "ORGANI")
                        {
                            Organizacion orgAnt = new Organizacion();

                            // An empty previous organization is replaced by "0" before conversion,
                            // because Convert.ToInt32("") throws. For example "" becomes "0",
                            // OrganizacionLeer(0) runs, and a null result shows empty. This also
                            // changes the modRCE object in the list.
                            if (modRCE.DatoAnterior.Equals(""))
                            {
                                modRCE.DatoAnterior = "0";
                                orgAnt = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modRCE.DatoAnterior));
                            }
                            else
                            {
                                orgAnt = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modRCE.DatoAnterior));
                            }


                            if (orgAnt == null)
                            {
                                datoAnterior = "";
                            }
                            else
                            {
                                datoAnterior = orgAnt.Nombre;
                            }

                            Organizacion orgNue = new Organizacion();
                            orgNue = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modRCE.DatoNuevo));
                            if (orgNue == null)
                            {
                                datoNuevo = "";
                            }
                            else
                            {
                                datoNuevo = orgNue.Nombre;
                            }
                        }

                        // The id is trimmed here because the stored value is "SEXO  " with
                        // padding.
                        if (modRCE.IdDato.Trim() == "SEXO")
                        {
                            if (modRCE.DatoAnterior == "M")
                                datoAnterior = "MASCULINO";
                            if (modRCE.DatoNuevo == "F")
                                datoNuevo = "FEMENINO";
                        }

                        // Every kind not translated above is shown as stored, with null shown as
                        // empty.
                        if (modRCE.IdDato != "NACION" && modRCE.IdDato != "UBIDOM" && modRCE.IdDato != "ESTCIV" && modRCE.IdDato != "ORGANI" && modRCE.IdDato.Trim() != "SEXO")
                        {
                            if (modRCE.DatoAnterior == null)
                                datoAnterior = "";
                            else
                                datoAnterior = modRCE.DatoAnterior;

                            if (modRCE.DatoNuevo == null)
                                datoNuevo = "";
                            else
                                datoNuevo = modRCE.DatoNuevo;
                        }
                        // Each entry gives procedure number, description, old and new value on
                        // separate lines, followed by a dashed separator, and entries are appended
                        // in service order.
                        detalle = "Trámite: " + modRCE.NumeroTramite + "\r\n" +
                                      "Descripción: " + modRCE.DescDato + "\r\n" +
                                      "Dato Anterior: " + datoAnterior + "\r\n" +
                                      "Dato Nuevo: " + datoNuevo + "\r\n" +
                                      "--------------------\r\n";
                        detallesMod = detallesMod + detalle;
                    }
                    lblDetallesRCE.Text = detallesMod;
                }
            }
        }

        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                // The procedure is re-read before the current stage is worked out, so approval
                // uses the service's latest stage and not the cached one.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                UE.CargarEtapas(tramiteInm);
                UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }

        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                // Same refresh as for approval, so registration acts on the current stage.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }

        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            // Adopts the procedure that UB loaded, so the button handlers can use it.
            tramiteInmActual = tramiteInm;
        }

        /// <summary>
        /// A new person was chosen in UB. The carnet group is cleared and reloaded for that person,
        /// and UB.ValidarPersona decides whether the stage controls and UT are usable; UB itself
        /// stays active so another person can be picked.
        /// </summary>
        private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            Beneficiario = persona;
            Funciones.LimpiarControles(grupoDatosCE, true, false, true);

            CargarDatosCarExt(Beneficiario.IdPersona);

            if (!UB.ValidarPersona())
            {
                UE.ControlEtapaModoLectura(true);
                UT.ActivarControlesporEstado(false);
                UB.ActivarControlesporEstado(true);
            }
            else
            {
                UE.ControlEtapaModoLectura(false);
                UB.ActivarControlesporEstado(true);
                UT.ActivarControlesporEstado(true);
            }
        }

        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // The reception stage is not checked. Every other stage needs a CE, a PTP or a
            // migratory quality listed as allowed without a card, and then must pass the
            // quality-type check; Cancelar tells UE to stop.
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                // Both card checks run with messages off, so only the combined CE/PTP message
                // below is shown.
                if (!this.ValidarPersonaCE(false) && !this.ValidarPersonaPTP(false) && !TieneCalidadMigratoriaPermitida(tramiteInm.IdPersona))
                {
                    MessageBox.Show("No se Registra Carnet CE/PTP para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E./P.T.P. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cancelar = true;
                }
                else if (!this.validaDatosExpediente())
                    Cancelar = true;
                else
                {
                    UB.CargarEtapa(etapaActual);

                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
                        Cancelar = false;
                }
            }
        }

        /// <summary>
        /// Approval checks run in order: a person must exist, or the form closes; then a CE, PTP or
        /// allowed quality; then the quality type. The stage-specific rules follow.
        /// </summary>
        private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (!ValidarExistePersona())
            {
                Cancelar = true;
                this.Close();
            }
            else
                if (!this.ValidarPersonaCE(false) && !this.ValidarPersonaPTP(false) && !TieneCalidadMigratoriaPermitida(tramiteInm.IdPersona))
                {
                    MessageBox.Show("No se Registra Carnet CE/PTP para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E./P.T.P. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cancelar = true;
                }
                else if (!this.validaDatosExpediente())
                    Cancelar = true;
                else
                {
                    // Warns when the residence expiry date in ctlFecVctoRes is before today.
                    ValidarPersonaFVR();
                    // At the association stage in state "I", the beneficiary's migratory quality
                    // must be active in the master.
                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
                    {
                        if (!ValidaCalMigActiva())
                        {
                            MessageBox.Show("La Calidad Migartoria de la Persona no se encuentra activa. Registre la Calidad Migratoria correcta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Cancelar = true;
                            return;
                        }
                    }

                    // The modification stage cannot be approved with no requested change in the
                    // grid.
                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_SN_DOC"]) && etapaActual.Estado == "I")
                    {
                        if (dgvDatosMod.RowCount == 0)
                        {
                            MessageBox.Show("Ingrese los Datos a Modificar del RCE ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Cancelar = true;
                        }
                    }
                }
        }

        /// <summary>
        /// Runs after UE approves a stage. It updates UB's stage, applies a passport number change
        /// when the modification stage finishes, and once the procedure reaches state "A" writes
        /// the new passport to the person's documents.
        /// </summary>
        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            UB.CargarEtapa(etapaActual);
            string numpasant = "";
            bool espasant = false;
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
            {
                UB.HabilitaAsocBen(false);
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_SN_DOC"]) && etapaActual.Estado == "F")
            {
                bool isPas = false;
                // There is at most one NROPAS row per procedure, because AgregarCambio updates the
                // existing row for a kind instead of adding a second one.
                List<ModificacionRce> lstDatRCE = new List<ModificacionRce>(Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite));
                if (lstDatRCE.Count > 0)
                {
                    foreach (ModificacionRce datoRCE in lstDatRCE)
                    {
                        if (datoRCE.IdDato == "NROPAS")
                        {
                            isPas = true;
                            numpasant = datoRCE.DatoNuevo;
                        }
                    }
                }

                if (isPas)
                {
                    List<DocPersona> lstDocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tramiteInmActual.IdPersona);
                    if (lstDocPersona.Count > 0)
                    {
                        foreach (DocPersona datoDocPers in lstDocPersona)
                        {
                            // Each PAS document of the person is passed to the service, and
                            // espasant notes whether one already carries the new passport number.
                            if (datoDocPers.IdDocumento == "PAS")
                            {
                                Globales.ServicioRemoto.DocumentoPersonaActualizarNum(tramiteInmActual.IdPersona, "PAS", datoDocPers.Numero, datoDocPers.Numero, false);
                                if (datoDocPers.Numero == numpasant)
                                {
                                    espasant = true;
                                }
                            }
                        }
                    }
                }
                ModoLecturaGrupoModificacionDatos(true);
                Cancelar = false;
            }

            // The procedure is re-read, because approving the last stage may have moved it to "A"
            // on the service.
            TramiteInm tramiteActualizado = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            if (tramiteActualizado.EstadoActual == "A")
            {
                // numpasant is non-empty only when this call finished the modification stage with
                // a NROPAS change. Example: new number "X1" and the person holds only PAS "A9", so
                // espasant is false and a new PAS document is registered; had "X1" been found,
                // that document would be updated instead.
                if(numpasant!=null && numpasant!=""){
                    if (!espasant)
                    {
                        Globales.ServicioRemoto.DocumentoRegistrar(tramiteInmActual.IdPersona, "PAS", numpasant.Trim(), true);
                    }
                    if (espasant)
                    {
                        Globales.ServicioRemoto.DocumentoPersonaActualizarNum(tramiteInmActual.IdPersona, "PAS", numpasant.Trim(), numpasant.Trim(), true);
                    }
                    Globales.ServicioRemoto.PersonaActualizaDocumentoIdentidad(tramiteInmActual.IdPersona, "PAS", numpasant.Trim());
                }
                UT.ActualilizarEstadoTramite(); 
                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);
            }
        }

        /// <summary>
        /// After a stage is registered, association or data editing is re-enabled by stage id and
        /// the form returns to the first tab where that work is done. This uses the
        /// ID_ETAPA_MODIFDATOS_RCE key, not the ID_ETA_MODDATO_RCE_SN_DOC key used elsewhere.
        /// </summary>
        private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
            {
                UB.HabilitaAsocBen(true);
                tabModRCE.SelectedIndex = 0;
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"]) && etapaActual.Estado == "I")
            {
                ModoLecturaGrupoModificacionDatos(false);
                tabModRCE.SelectedIndex = 0;
                Cancelar = false;
            }
        }

        /// <summary>
        /// UE hands back an updated procedure. The form refreshes the header, person and card data
        /// and goes fully read-only.
        /// </summary>
        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UT.ActivarControlesporEstado(false);

            UB.CargarDatosPersona(tramiteInmActual);

            UB.ActivarControlesporEstado(false);
            CargarDatosCarExt(tramiteInmActual.IdPersona);        

            UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
            ModoLecturaGrupoModificacionDatos(true);
        }

        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            // Stops the stage when UP reports that the required payments are not all entered.
            if (!UP.PagosTotalIngresados())
                Cancelar = true;
        }

        #endregion
        #region metodos privados

        #region de datos comunes
        /// <summary>
        /// Fills the card group from the last generated document when the service returns one, and
        /// otherwise from the first foreign-resident card listed for Beneficiario.
        /// </summary>
        private void CargarDatosCarExt(Guid IdPersona)
        {
            Carne v_documento = new Carne();
            v_documento = DevolverUltimoDocumentoGenerado(IdPersona);

            // DevolverUltimoDocumentoGenerado starts from a new Carne, so if the service call
            // fails after reporting its error, this branch runs with that object's default values.
            if (v_documento != null)
            {
                ctlNumCE.Text = v_documento.sNumeroCarnet;
                ctlFecVctoRes.Text = v_documento.dFechaVencimiento.ToShortDateString();
                ctlFecCad.Text = v_documento.dFechaCaducidad.ToShortDateString();
            }
            else
            {
                string numcarnet = UltimoCarnet();
                if (numcarnet != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numcarnet);
                }
                else
                    v_carnetExtranjeria = null;

                if (v_carnetExtranjeria != null)
                {
                    ctlNumCE.Text = v_carnetExtranjeria.NumeroCarnet;
                    ctlFecExp.Text = Convert.ToString(v_carnetExtranjeria.FechaEmision);
                    ctlFecCad.Text = Convert.ToString(v_carnetExtranjeria.FechaCaducidad);
                    // The residence expiry can be null, and then the field is left empty.
                    if (v_carnetExtranjeria.FechaVencRes != null)
                        ctlFecVctoRes.Text = Convert.ToString(v_carnetExtranjeria.FechaVencRes);
                    else if (v_carnetExtranjeria.FechaVencRes == null)
                        ctlFecVctoRes.Text = "";
                    ctlFecInscrip.Text = Convert.ToString(v_carnetExtranjeria.FechaInscripcion);
                }
            }
        }

        private bool ValidaPais()
        {
            // Fails when no code is typed, or when a code is typed but ctlDetNuevo is empty, which
            // means TextChanged or the picker never resolved it to a country.
            if ((ctlNuevaNac.Text.Trim() == "")
                    || (ctlNuevaNac.Text != "" && ctlDetNuevo.Text == ""))
            {
                MessageBox.Show("Ingrese el País correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlNuevoValor.Text = "";
                ctlNuevoValor.Focus();
                return false;
            }

            return true;
        }

        private bool ValidaNuevaFecNac()
        {
            // "  /  /" is the text of the empty 00/00/0000 mask, meaning no date was typed.
            if (ctlNuevaFecNac.Text != "  /  /")
            {
                DateTime dttest;
                if (!DateTime.TryParse(ctlNuevaFecNac.Text, out dttest))
                {
                    MessageBox.Show("Fecha de Nacimiento ingresada Inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlNuevaFecNac.Focus();
                    return false;
                }
                else
                {
                    // Parsed with the current culture. Years before 1900 and today's date or later
                    // are rejected, so 15/03/1899 and today both fail.
                    DateTime vFecha = DateTime.Parse(ctlNuevaFecNac.Text);
                    if (vFecha.Year < 1900 || DateTime.Parse(ctlNuevaFecNac.Text).Date >= DateTime.Today.Date)
                    {
                        MessageBox.Show("Fecha de Nacimiento ingresada Inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNuevaFecNac.Focus();
                        return false;
                    }
                    else
                        return true;
                }
            }
            else
            {
                if (ctlNuevaFecNac.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la nueva fecha", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return false;
            }
        }

        #endregion
        #region metodos para modificación de datos del rce

        /// <summary>
        /// Picks the data kinds offered. With no attached documents of type 2 for the procedure
        /// every kind is offered; otherwise only CIUNAC, ORGANI and TIFAMI are, and bandera is set
        /// so TIFAMI can open its dialog.
        /// </summary>
        private void cargarDatoMod()
        {            
            List<DocumentoAdjunto> lstDatosPagoRCE = Globales.ServicioRemoto.ListarDocuAdjTramiteSinRequisito(2, numTramite);            
            if (lstDatosPagoRCE.Count == 0)
            {
                // DisplayMember is set to Descripcion here, replacing the designer's IdDato, so
                // the combo shows descriptions while SelectedValue stays the id.
                colDatoMod = Globales.ServicioRemoto.DatoRceListar();
                cmbDatoMod.DataSource = colDatoMod;
                cmbDatoMod.DisplayMember = "Descripcion";
                cmbDatoMod.ValueMember = "IdDato";
                cmbDatoMod.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
            else
            {                
                bandera = true;
                List<DatoRce> lstDatoRce = new List<DatoRce>();
                colDatoMod = Globales.ServicioRemoto.DatoRceListar();
                foreach (DatoRce datoRce in colDatoMod)
                {
                    if (datoRce.IdDato == "CIUNAC" || datoRce.IdDato == "ORGANI" || datoRce.IdDato == "TIFAMI")
                    {
                        lstDatoRce.Add(datoRce);
                    }
                }
                colDatoMod.Clear();
                colDatoMod = lstDatoRce;
                cmbDatoMod.DataSource = colDatoMod;
                cmbDatoMod.DisplayMember = "Descripcion";
                cmbDatoMod.ValueMember = "IdDato";
                cmbDatoMod.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        private void cargarEstadoCivil()
        {
            // Marital statuses come from the master; the value member IdEstadoCivil is what
            // AgregarCambio saves.
            colEstadoCivil = new List<EstadoCivil>(Globales.EstadoCivilMaestro.Values);
            cmbEstadoCivil.DataSource = colEstadoCivil;
            cmbEstadoCivil.DisplayMember = "Descripcion";
            cmbEstadoCivil.ValueMember = "IdEstadoCivil";
            cmbEstadoCivil.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        private void CargarPaises()
        {
            // Keeps only active countries and sorts them by IdPais ascending for the F12 picker.
            m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);

            MemberMatch<Pais> memberActivo = new MemberMatch<Pais>();
            memberActivo.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            memberActivo.UnionType = TipoUnion.All;
            m_colPaises = m_colPaises.FindAll(memberActivo.Match);

            MemberComparer<Pais> memberIdPais = new MemberComparer<Pais>();
            memberIdPais.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));
            m_colPaises.Sort(memberIdPais);

        }

        private void CargarGridDatosMod()
        {
            try
            {
                // Needs tramiteInmActual; the grid is rebound to a fresh list each time, so it
                // always matches the service.
                List<ModificacionRce> lstModRCE = new List<ModificacionRce>(Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite));
                DatosModbindingSource.DataSource = lstModRCE;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Builds one ModificacionRce from the visible editor. DatoNuevo comes from the editor,
        /// DatoAnterior is the value currently stored for the person, read through the kind's table
        /// and field, and the row is inserted or replaces the existing row for the same kind.
        /// </summary>
        private void AgregarCambio()
        {
            string tabla = "";
            string campo = "";
            string valorNuevo = "";
            string valorAnt = "";
            lblF12.Visible = false;

            ModificacionRce modRce = new ModificacionRce();
            ModificacionRce modRceEditar = new ModificacionRce();

            Extranjero benefAnt = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
            Pais natAnt = Globales.ServicioRemoto.PaisLeer(Beneficiario.IdPaisNacionalidad);
            string modificacion = cmbDatoMod.Text;

            if (cmbDatoMod.Tag != null)
            {

                if (cmbDatoMod.Tag.ToString() == "SEXO  ")
                {
                    // Masculino is checked by default in the designer, so "M" is saved unless
                    // Femenino was picked.
                    if (rdbSexMas.Checked == true)
                        valorNuevo = "M";
                    else if (rdbSexFem.Checked == true)
                        valorNuevo = "F";
                }
                else if (cmbDatoMod.Tag.ToString() == "ESTCIV")
                {
                    // The selected list value is preferred; the Tag set by the Validating handler
                    // covers text typed without a list selection.
                    if (cmbEstadoCivil.SelectedValue != null)
                        valorNuevo = cmbEstadoCivil.SelectedValue.ToString();
                    else if (cmbEstadoCivil.Tag != null)
                        valorNuevo = cmbEstadoCivil.Tag.ToString();
                }
                else if (cmbDatoMod.Tag.ToString() == "FECNAC")
                {
                    // A failed date check returns before anything is saved.
                    if (!ValidaNuevaFecNac())
                        return;

                    valorNuevo = ctlNuevaFecNac.Text;
                }
                else if (cmbDatoMod.Tag.ToString() == "NACION")
                {
                    lblF12.Visible = true;
                    // Shows the F12 hint again and stops if the code did not resolve to a country.
                    if (!ValidaPais())
                        return;

                    valorNuevo = ctlNuevaNac.Text;
                }
                else if (ctlNuevoValor.Text != "")
                {
                    valorNuevo = ctlNuevoValor.Text;
                }
                else
                {
                    // Kinds using the plain text box need a non-empty value.
                    MessageBox.Show("Ingrese el nuevo dato a modificar", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                try
                {
                    // The table and field of the chosen kind are needed to read its current stored
                    // value.
                    foreach (DatoRce datm in colDatoMod)
                    {
                        if (cmbDatoMod.Tag.ToString() == datm.IdDato)
                        {
                            tabla = datm.NombreTabla;
                            campo = datm.NombreCampo;
                            valorAnt = Globales.ServicioRemoto.ExtranjeroLeerDatoRce(Beneficiario.IdPersona, tabla, campo);
                            break;
                        }
                    }

                    modRce.NumeroTramite = tramiteInmActual.NumeroTramite;
                    modRce.DatoNuevo = valorNuevo;
                    modRce.DatoAnterior = valorAnt;
                    modRce.NombreCampo = campo;
                    modRce.NombreTabla = tabla;
                    modRce.IdDato = cmbDatoMod.Tag.ToString();

                    // Keeps at most one change per kind per procedure. Example: adding DOMICI "A"
                    // and then "B" registers "A", then finds it and replaces it with "B".
                    if (!Globales.ServicioRemoto.ModificacionRceExiste(tramiteInmActual.NumeroTramite, modRce.IdDato))
                    {
                        Globales.ServicioRemoto.ModificacionRceRegistrar(modRce);

                    }
                    else
                    {
                        // The stored row is copied into modRceEditar and passed as the old record
                        // next to the new one, so the service knows which row to replace.
                        List<ModificacionRce> lstDatoRCE = new List<ModificacionRce>();
                        lstDatoRCE = Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite);
                        
                        foreach (ModificacionRce dt1 in lstDatoRCE)
                        {
                            if (modRce.IdDato == dt1.IdDato)
                            {
                                modRceEditar.DatoAnterior = dt1.DatoAnterior;
                                modRceEditar.DatoNuevo = dt1.DatoNuevo;
                                modRceEditar.DescDato = dt1.DescDato;
                                modRceEditar.IdDato = dt1.IdDato;
                                modRceEditar.NombreCampo = dt1.NombreCampo;
                                modRceEditar.NombreTabla = dt1.NombreTabla;
                                modRceEditar.NumeroTramite = dt1.NumeroTramite;
                                Globales.ServicioRemoto.ModificacionRceModificar(modRce, modRceEditar);
                                break;
                            }
                        }
                    }

                    CargarGridDatosMod();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }

            }
        }

        private void LimpiarDatoRetirado()
        {
            ctlNuevoValor.Text = "";
            ctlNuevaFecNac.Text = "";
            ctlNuevaNac.Text = "";
            ctlDetNuevo.Text = "";
        }


        /// <summary>
        /// Re-reads the procedure and replays the whole load through UT_TramiteCargado, so the
        /// editors, grid and lock state match the service.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = UE.EtapaActual(tramiteInmActual);

            UT_TramiteCargado(this.UT, tramiteInmActual);
            UT.ActualilizarEstadoTramite();

            UT.CargarEtapas(tramiteInmActual);
        }

        /// <summary>
        /// Every editor sits at the same spot in grupoDatosGenerales, so each branch hides the
        /// others and brings one to the front. With neither flag set the selection is "", which
        /// falls into the plain text box branch.
        /// </summary>
        private void MostrarControlesDatosMod()
        {
            string tipoSeleccion = "";
            ctlDetNuevo.Text = "";
            ctlNuevoValor.Text = "";
            ctlNuevaFecNac.Text = "";
            ctlNuevaNac.Text = "";

            // Cleared here; only the ORGANI and UBIDOM branches make it read-only again, because
            // their value must come from a picker.
            ctlNuevoValor.ReadOnly = false;

            cmdEntidad.Visible = false;
            cmdVerEntidad.Visible = false;
            cmdUbigeo.Visible = false;
            lblF12.Visible = false;

            if (indexChanged)
            {
                tipoSeleccion = cmbDatoMod.SelectedValue.ToString();
                indexChanged = false;
            }
            // When both flags are set, Tag wins because it is read second.
            if (validating)
            {
                tipoSeleccion = cmbDatoMod.Tag.ToString();
                validating = false;
            }

            if (tipoSeleccion == "FECNAC")
            {
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                ctlNuevoValor.SendToBack();
                ctlNuevaNac.SendToBack();

                rdbSexMas.Visible = false;
                rdbSexFem.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaNac.Visible = false;

                ctlNuevaFecNac.BringToFront();
                ctlNuevaFecNac.Visible = true;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "ORGANI")
            {
                // cmdEntidad and cmdUbigeo share one location, so only one of them is shown at a
                // time.
                ctlNuevaFecNac.SendToBack();
                ctlNuevaNac.SendToBack();
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                cmdUbigeo.SendToBack();
                cmbEstadoCivil.Visible = false;
                ctlNuevaNac.Visible = false;
                ctlNuevaFecNac.Visible = false;
                ctlNuevoValor.Visible = true;
                cmdEntidad.Visible = true;
                cmdVerEntidad.Visible = true;
                ctlNuevoValor.ReadOnly = true;
                ctlNuevoValor.BringToFront();
                cmdEntidad.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "SEXO  ")
            {
                ctlNuevaFecNac.SendToBack();
                ctlNuevoValor.SendToBack();
                ctlNuevaNac.SendToBack();

                ctlNuevaFecNac.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaNac.Visible = false;
                cmbEstadoCivil.Visible = false;

                rdbSexMas.Visible = true;
                rdbSexFem.Visible = true;
                rdbSexMas.BringToFront();
                rdbSexFem.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "ESTCIV")
            {
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                ctlNuevoValor.SendToBack();				
				ctlNuevaFecNac.SendToBack();
				ctlNuevaNac.SendToBack();
				
                rdbSexMas.Visible = false;
                rdbSexFem.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaFecNac.Visible = false;
                ctlNuevaNac.Visible = false;

                cmbEstadoCivil.Visible = true;
                cmbEstadoCivil.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "NACION")
            {
                // lblF12 hints that F12 opens the country picker.
                lblF12.Visible = true;
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                ctlNuevoValor.SendToBack();
                ctlNuevaFecNac.SendToBack();
                cmbEstadoCivil.SendToBack();
                ctlNuevaNac.BringToFront();

                rdbSexMas.Visible = false;
                rdbSexFem.Visible = false;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaNac.Visible = true;
                ctlNuevaNac.BringToFront();

                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "CIUNAC")
            {
                // MaxLength set here stays in force for later kinds that do not set it, such as
                // ORGANI and UBIDOM.
                ctlNuevoValor.MaxLength = 50;
                ctlNuevaNac.Visible = false;

                ctlNuevaFecNac.SendToBack();
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                ctlNuevaNac.SendToBack();

                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;

                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "UBIDOM")
            {
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                ctlNuevoValor.SendToBack();
                ctlNuevaFecNac.SendToBack();
                ctlNuevaNac.SendToBack();
                cmbEstadoCivil.SendToBack();
                cmdEntidad.SendToBack();

                rdbSexMas.Visible = false;
                rdbSexFem.Visible = false;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaNac.Visible = false;

                ctlNuevoValor.Visible = true;
                cmdUbigeo.Visible = true;
                ctlNuevoValor.ReadOnly = true;
                ctlNuevoValor.BringToFront();
                cmdUbigeo.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "DOMICI")
            {
                ctlNuevoValor.MaxLength = 100;
                ctlNuevaNac.Visible = false;

                ctlNuevaFecNac.SendToBack();
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                ctlNuevaNac.SendToBack();

                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;

                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "NROPAS")
            {
                ctlNuevoValor.MaxLength = 25;
                ctlNuevaNac.Visible = false;

                ctlNuevaFecNac.SendToBack();
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                ctlNuevaNac.SendToBack();

                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;

                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (tipoSeleccion == "TIFAMI")
            {
                // TIFAMI has no inline editor. It opens the person editor in modify mode, records
                // an audit entry, then reloads the grid, and clears bandera so entering the same
                // kind again does not reopen it.
                if (bandera)
                {
                    if (Beneficiario != null)
                    {
                        tramiteInmActual.FechaRecojo = tipoSeleccion;
                        FrmExtranjero frm = new FrmExtranjero(Beneficiario, Negocio.Comun.EstadosForm.Modificar, tramiteInmActual);
                        AuditoriaConsultaData.registrarAuditoriaConsulta(Beneficiario.IdPersona, "", this.Text.Trim(), "PE", "");
                        frm.ShowDialog();
                        CargarGridDatosMod();
                        bandera = false;
                    }
                }
            }
            else
            {
                // Plain text kinds default to 40 characters.
                ctlNuevoValor.MaxLength = 40;
                ctlNuevaNac.Visible = false;

                ctlNuevaFecNac.SendToBack();
                rdbSexMas.SendToBack();
                rdbSexFem.SendToBack();
                ctlNuevaNac.SendToBack();

                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;

                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
        }

        #endregion
        #region validaciones

        /// <summary>
        /// Returns the number of the first card in the service's order, or "" when there is no
        /// beneficiary or no card.
        /// </summary>
        private string UltimoCarnet()
        {
            string num = "";

            if (Beneficiario != null)
            {
                List<CarnetExtranjeria> lstDocPersona = Globales.ServicioRemoto.CarnetExtranListarporPerso(Beneficiario.IdPersona);
                if (lstDocPersona.Count > 0)
                {
                    foreach (CarnetExtranjeria datoDocPers in lstDocPersona)
                    {
                        num = datoDocPers.NumeroCarnet;
                        return num;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Same rule as UltimoCarnet for PTP cards.
        /// </summary>
        private string UltimoCarnetPTP()
        {
            string num = "";

            if (Beneficiario != null)
            {
                List<CarnetPTP> lstDocPersona = Globales.ServicioRemoto.CarnetPTPListarporPerso(Beneficiario.IdPersona);
                if (lstDocPersona.Count > 0)
                {
                    foreach (CarnetPTP datoDocPers in lstDocPersona)
                    {
                        num = datoDocPers.NumeroCarnet;
                        return num;
                    }
                }
            }
            return num;
        }

        private void ValidarPersona()
        {
            // Refreshes the CE card and runs the quality-type check.
            if (Beneficiario != null)
            {
                string numcarnet = UltimoCarnet();
                if (numcarnet != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numcarnet);
                }
                ValidarPersonaCM();
            }
        }

        private bool ValidarExistePersona()
        {
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Refreshes v_carnetExtranjeria and reports whether the beneficiary has one. bMensaje is
        /// false when the caller shows its own combined CE/PTP message.
        /// </summary>
        private bool ValidarPersonaCE(bool bMensaje)
        {
            string numcarnet = UltimoCarnet();
            if (numcarnet != "")
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numcarnet);
            }
            else
                v_carnetExtranjeria = null;

            if (v_carnetExtranjeria == null)
            {
                if (bMensaje)
                    MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Same as ValidarPersonaCE for PTP cards; it fills v_carnetPtp.
        /// </summary>
        private bool ValidarPersonaPTP(bool bMensaje)
        {
            string numcarnet = UltimoCarnetPTP();
            if (numcarnet != "")
            {
                v_carnetPtp = Globales.ServicioRemoto.CarnetPTPLeer(numcarnet);
            }
            else
                v_carnetPtp = null;

            if (v_carnetPtp == null)
            {
                if (bMensaje)
                    MessageBox.Show("No se Registra Carnet PTP para el Número de Expediente ingresado.\nBeneficiario debe contar con P.T.P. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
                return true;
        }

        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "R"
                    || Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "I"
                    || Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "N")
                    return true;
                else if (TieneCalidadMigratoriaPermitida(Beneficiario.IdPersona))
                    return true;
                else
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }
        #region
        private bool ValidarPersonaFCE()
        {
            if (Beneficiario != null)
            {
                string numcarnet = UltimoCarnet();
                if (numcarnet != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numcarnet);
                }

                if (v_carnetExtranjeria != null)
                {
                    // Reads the caducity date from the form field and not from the card object, so
                    // CargarDatosCarExt must have filled it first.
                    DateTime vFecha = DateTime.Parse(ctlFecCad.Text);
                    if (vFecha.Date >= DateTime.Today.Date)
                    {
                        return true;
                    }
                    else if (DateTime.Parse(ctlFecCad.Text).Date <= DateTime.Today.Date)
                    {
                        MessageBox.Show("Se encuentra vencido el C.E. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                if (v_carnetExtranjeria == null)
                {
                    MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente Ingresado. Beneficiario debe contar con Carnet de Extranjeria para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return false;
        }
        #endregion

        private bool ValidarPersonaFVR()
        {
            if (Beneficiario != null)
            {
                string numcarnet = UltimoCarnet();
                if (numcarnet != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numcarnet);
                }

                if (v_carnetExtranjeria != null)
                {
                    // An empty masked field counts as having no residence expiry and passes.
                    if(ctlFecVctoRes.Text != "  /  /")
                    {
                        DateTime vFecha = DateTime.Parse(ctlFecVctoRes.Text);
                        if (vFecha.Date >= DateTime.Today.Date)
                        {
                            return true;
                        }
                        else if (DateTime.Parse(ctlFecVctoRes.Text).Date <= DateTime.Today.Date)
                        {
                            MessageBox.Show("Se encuentra vencida la fecha de Residencia ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    else
                      return true;
                }
            }
            else
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }

        private bool validaDatosExpediente()
        {
            if (!ValidarPersonaCM())
                return false;
            return true;
        }

        /// <summary>
        /// true locks the modification editors and buttons, false unlocks them.
        /// </summary>
        private void ModoLecturaGrupoModificacionDatos(bool estado)
        {
            cmbDatoMod.Enabled = !estado;
            ctlNuevoValor.ReadOnly = estado;
            cmbEstadoCivil.Enabled = !estado;
            ctlNuevaFecNac.ReadOnly = estado;

            cmbAgregar.Enabled = !estado;
            cmbQuitar.Enabled = !estado;

            cmdVerEntidad.Enabled = !estado;
            cmdUbigeo.Enabled = !estado;
            cmdEntidad.Enabled = !estado;

            rdbSexFem.Enabled = !estado;
            rdbSexMas.Enabled = !estado;
        }

        private bool ValidaCalMigActiva()
        {
            bool activo = false;

            // Returns the Activo flag of the beneficiary's quality and needs Beneficiario set;
            // UE_EtapasAprobar checks that first.
            if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo)
            {
                activo = true;
            }
            else if (!Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo)
            {
                activo = false;
            }
            return activo;
        }

        #endregion

        #region operación de documento

        private void dgvDatosMod_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDatosMod.RowCount == 0)
                return;
            string datoVer = "";
            // Only the button column acts. Index 4 is the hidden IdDato column, by the designer's
            // order DescDato, DatoNuevo, DatoAnterior, NumeroTramite, IdDato.
            if (dgvDatosMod.Columns[e.ColumnIndex].Name == "Visualizar")
            {
                datoVer = dgvDatosMod[4, e.RowIndex].Value.ToString();
                if (datoVer == "TIFAMI")
                {
                    // Family changes are listed in a separate non-modal window; every other kind
                    // opens its supporting PDF.
                    FrmListarFamiliarModRCE fmf = new FrmListarFamiliarModRCE(tramiteInmActual.NumeroTramite);
                    fmf.Show();
                }
                else
                {
                    if (datoVer != "")
                    {
                        MostrarPDF(datoVer);
                    }
                }
            }
        }

        private void MostrarPDF(string sIdDato)
        {
            bool bExisteArchivo = false;
            string sRutaArchivo = "";
            try
            {
                // Fetches the file stored for this data kind on the procedure; null means none
                // exists.
                byte[] vByteArchivo = Globales.ServicioRemoto.DevuelveDocumentoRequisito("01", tramiteInmActual.NumeroTramite, sIdDato);
                {
                    if (vByteArchivo != null)
                    {
                        // The file is written to the temp folder as <IdDato>.pdf, replacing any
                        // earlier copy, and opened with the shell's default program.
                        sRutaArchivo = sIdDato + ".pdf";
                        string ruta = Path.GetTempPath();
                        sRutaArchivo = Path.Combine(ruta, sRutaArchivo);
                        bExisteArchivo = true;
                        File.WriteAllBytes(sRutaArchivo, vByteArchivo);
                        bExisteArchivo = false;
                        Process.Start(sRutaArchivo);
                    }
                    else
                    {
                        MessageBox.Show("No se encontró documento asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }  
            }
            catch (Exception ex)
            {
                // bExisteArchivo is true only while WriteAllBytes runs, so this message appears
                // when writing over an existing copy fails, for example while a viewer still holds
                // the file open.
                if (File.Exists(sRutaArchivo) && bExisteArchivo)
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    SimException.LanzarError(ex);
            }
        }

        private Carne DevolverUltimoDocumentoGenerado(Guid uIdPersona)
        {
            Carne v_documento = new Carne();

            try
            {
                // The query object carries only the person id, and the service returns the
                // document to use.
                v_documento.uIdPersona = uIdPersona;
                v_documento = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(v_documento);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

            return v_documento;
        }

        private bool TieneCalidadMigratoriaPermitida(Guid uIdPersona)
        {
            bool retorno = false;

            // CAL_MIG_SIN_CARNE holds comma-separated quality ids, compared as exact strings with
            // the person's IdCalidad. With "3,7" and IdCalidad 7 the second item matches; with "3,
            // 7" the item is " 7" and does not match.
            string calidadMigratoriaPermitida = Globales.ServicioRemoto.ParametroLeerUnParam("CAL_MIG_SIN_CARNE");
            string[] arraCadenaCalidadMigratoriaPermitida = calidadMigratoriaPermitida.Split(Convert.ToChar(","));

            string sCalidadMigratoria = Globales.ServicioRemoto.PersonaLeer(uIdPersona).IdCalidad.ToString();

            for (int i = 0; i < arraCadenaCalidadMigratoriaPermitida.Length; i++)
            {
                if (sCalidadMigratoria == arraCadenaCalidadMigratoriaPermitida[i])
                {
                    return true;
                }
            }

            return retorno;
        }

        #endregion
    }
}

    #endregion
