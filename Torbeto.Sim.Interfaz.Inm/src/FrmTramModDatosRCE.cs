/*
 * Runs the screen for a trámite that changes a person's RCE data. It loads the trámite, its
 * beneficiary and that person's carnet de extranjería, lets the user add or remove one change per
 * data item, and drives stage approval and payments through the UT, UB, UE and UP user controls.
 * Control enters through Load, which either opens UT's search or builds a UT for a given number.
 * UT_TramiteCargado then fills the shared fields tramiteInmActual, Beneficiario, m_etapaActual and
 * v_carnetExtranjeria, which the later handlers read. MostrarControlesDatosMod shows the editor
 * for the chosen IdDato, AgregarCambio saves through Globales.ServicioRemoto and
 * CargarGridDatosMod reloads the grid, while UE's stage events run the validation methods and may
 * set Cancelar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using System.Diagnostics;
using System.IO;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmTramModDatosRCE : Form
    {
        #region Constructor
        /// <summary>
        /// Used when no trámite number is given; numTramite ends up null, so Load opens UT's search
        /// instead of building a UserTramite.
        /// </summary>
        public FrmTramModDatosRCE()
        {
            // Load compares numTramite with null, not with the empty string the field initializer
            // gives, so it must be set to null here.
            numTramite = null;
            InitializeComponent();
        }

        /// <summary>
        /// numeroTramite is the trámite number to open directly; Load builds UT from it.
        /// </summary>
        public FrmTramModDatosRCE(string numeroTramite)
        {
            numTramite = numeroTramite;

            // Field initializers have already run, and InitializeComponent does not touch
            // numTramite, so the value set above survives.
            InitializeComponent();
        }
        #endregion

        #region Eventos del Formulario

        /// <summary>
        /// Fills the combo boxes and country lists before any trámite loads, because the RowEnter
        /// and Validating handlers search colDatoMod, colEstadoCivil and the country lists. The
        /// modification group starts locked; UT_TramiteCargado unlocks it only at the right stage.
        /// </summary>
        private void FrmTramModDatosRCE_Load(object sender, EventArgs e)
        {
            cargarDatoMod();
            cargarEstadoCivil();
            CargarPaises();
            ModoLecturaGrupoModificacionDatos(true);
            UE.MostrarGarante = true;

            if (numTramite == null)
            {
                // With no number, UT's own search button handler is called directly so the user
                // picks a trámite; loading one raises UT.TramiteCargado and reaches
                // UT_TramiteCargado.
                UT.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else if (numTramite != null)
            {
                // The designer-built UT is removed and a new UserTramite is created for the given
                // number. The four handlers the designer wired are attached again because the new
                // instance has no handlers from this form.
                PageRegistro.Controls.Remove(UT);

                UT = new UserTramite(numTramite, TipoTramiteIMN.MODDAT_RCE);
                UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(UT_EtapasAprobar);
                UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(UT_EtapasRegistrar);
                UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(UT_LimpiarControles);
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(UT_TramiteCargado);
                // Only the location is set here, at y = 0 instead of the designer's 3; other
                // designer settings such as Size and the Mostrar* flags are not copied to this
                // instance.
                UT.Location= new Point(7,0);

                PageRegistro.Controls.Add(UT);
            }
        }

        /// <summary>
        /// Needs the CONSREQUISITOS permission for the current operator and both a loaded trámite
        /// and beneficiary, because FrmRequisito takes the trámite number and the beneficiary's
        /// IdCalidad; otherwise nothing opens.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true))
            {
                if (tramiteInmActual != null && Beneficiario != null)
                {
                    FrmRequisito m = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                    m.ShowDialog();
                }
            }
        }


        /// <summary>
        /// Same pattern with the CONSHOJARUTA permission; only a loaded trámite is needed, and the
        /// route sheet opens modally.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    FrmHojaRuta f = new FrmHojaRuta(tramiteInmActual);
                    f.ShowDialog();
                }
            }
        }

        #endregion

        #region Eventos Grupo Modificación de Datos

        /// <summary>
        /// Lets the user pick a district from the in-memory DistritoMaestro. The code (IdUbigeo)
        /// goes into ctlNuevoValor, which AgregarCambio saves as the new value, and the name only
        /// into ctlDetNuevo for display.
        /// </summary>
        private void cmdUbigeo_Click(object sender, EventArgs e)
        {
            var oUbigeos = new List<Ubigeo>(Globales.DistritoMaestro.Values);
            FrmListaSmall<Ubigeo> list = new FrmListaSmall<Ubigeo>(oUbigeos, "Distrito del Domicilio");
            list.BrowseColumns.Add(new BrowseColumnClass("IdUbigeo", "Código", 50, 0));
            list.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Descripción", 400, 1));

            if (list.ShowDialog() == DialogResult.OK)
            {
                ctlNuevoValor.Text = list.Result.IdUbigeo;
                ctlDetNuevo.Text = list.Result.Nombre;
                list.Dispose();
            }
        }

        /// <summary>
        /// Picks an organization. It is kept in m_organizacion for cmdVerEntidad, while only its
        /// numeric id as text reaches ctlNuevoValor and so the saved change; RowEnter later parses
        /// that text back with Convert.ToInt32.
        /// </summary>
        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            FrmEntidadBuscar frm = new FrmEntidadBuscar();
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                if (frm.Resultado != null)
                {
                    m_organizacion = frm.Resultado;
                    ctlNuevoValor.Text = frm.Resultado.IdOrganizacion.ToString();
                    ctlDetNuevo.Text = frm.Resultado.Nombre;
                }
            }
        }

        /// <summary>
        /// m_organizacion is set by cmdEntidad_Click and by RowEnter for an ORGANI row; with none
        /// set, only a message is shown.
        /// </summary>
        private void cmdVerEntidad_Click(object sender, EventArgs e)
        {
            if (m_organizacion != null)
            {
                FrmEntidadMant f = new FrmEntidadMant(m_organizacion);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("No registra Entidad", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Adding needs a beneficiary, because AgregarCambio reads the person's current values, and
        /// a non-empty cmbDatoMod.Tag. Tag holds the selected IdDato, set by cmbDatoMod_Validating
        /// and dgvDatosMod_RowEnter, and Validating resets it to "" when the typed text matches no
        /// item.
        /// </summary>
        private void cmbAgregar_Click(object sender, EventArgs e)
        {
            if (Beneficiario != null)
            {
                if (cmbDatoMod.Tag != null && cmbDatoMod.Tag.ToString() != "")
                {
                    DialogResult dr;
                    dr = MessageBox.Show("¿ Desea agregar el cambio ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (dr == DialogResult.No)
                    {
                        return;
                    }

                    // The free-text and nationality editors and the detail label are cleared after
                    // the call whether AgregarCambio saved or returned early; the date editor,
                    // radios and marital-status combo keep their values.
                    AgregarCambio();
                    ctlNuevoValor.Text = "";
                    ctlDetNuevo.Text = "";
                    ctlNuevaNac.Text = "";
                }
                else
                {
                    MessageBox.Show("Seleccione el dato a modificar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            else
            {
                MessageBox.Show("Se requiere Ingresar Beneficiario", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Removes the change held in DatoEliminar, which dgvDatosMod_RowEnter rebuilds from the
        /// row last entered. The service receives an object with only NumeroTramite, IdDato,
        /// DatoAnterior and DatoNuevo set.
        /// </summary>
        private void cmbQuitar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvDatosMod.CurrentRow != null)
                {
                    DialogResult dr;
                    dr = MessageBox.Show("¿ Desea quitar el cambio ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (dr == DialogResult.No)
                    {
                        return;
                    }

                    Globales.ServicioRemoto.ModificacionRceEliminar(DatoEliminar);
                    // The grid is reloaded from the server after the deletion instead of removing
                    // the row locally, so it shows what is stored.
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
        /// Runs when a grid row becomes current. It copies the row's values into DatoEliminar for
        /// cmbQuitar_Click and puts the stored new value back into the editor that matches its
        /// IdDato.
        /// </summary>
        private void dgvDatosMod_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDatosMod.CurrentRow != null)
                {
                    // The row's DataBoundItem is a ModificacionRce because the grid is bound to
                    // DatosModbindingSource, which CargarGridDatosMod fills with a
                    // List<ModificacionRce>.
                    string num = ((ModificacionRce)dgvDatosMod.Rows[e.RowIndex].DataBoundItem).NumeroTramite;
                    string idDato = ((ModificacionRce)dgvDatosMod.Rows[e.RowIndex].DataBoundItem).IdDato;
                    string dAnterior = ((ModificacionRce)dgvDatosMod.Rows[e.RowIndex].DataBoundItem).DatoAnterior;
                    string dNuevo = ((ModificacionRce)dgvDatosMod.Rows[e.RowIndex].DataBoundItem).DatoNuevo;
  
                    // A new object is built, so removal uses only these four copied values.
                    DatoEliminar = new ModificacionRce();
                    DatoEliminar.NumeroTramite=num;
                    DatoEliminar.IdDato = idDato;
                    DatoEliminar.DatoAnterior = dAnterior;
                    DatoEliminar.DatoNuevo = dNuevo;

                    // The item list is fetched from the service on each row entry instead of
                    // reusing colDatoMod; the first entry whose IdDato equals the row's id is
                    // selected.
                    List<DatoRce> colDatorce = Globales.ServicioRemoto.DatoRceListar();

                    foreach (DatoRce cr in colDatorce)
                    {
                        if (cr.IdDato == idDato)
                        {
                            // Setting SelectedValue raises SelectedIndexChanged when the selection
                            // moves, which runs MostrarControlesDatosMod and clears every editor;
                            // the values below are written afterwards so they survive. Tag is set
                            // too because cmbAgregar_Click and AgregarCambio read the id from Tag.
                            cmbDatoMod.SelectedValue = cr.IdDato;
                            cmbDatoMod.Tag = cr.IdDato;
                            break;
                        }
                    }
                 
                    // The SEXO id is matched with two trailing spaces, as in the DatoRce list;
                    // MostrarControlesDatosMod and AgregarCambio use the same padded literal,
                    // while UT_TramiteCargado trims before comparing.
                    if (cmbDatoMod.SelectedValue.ToString() == "SEXO  ")
                    {
                        // Any value other than M or F leaves both radio buttons as they were.
                        if (dNuevo == "M")
                        {
                            rdbSexMas.Checked = true;
                        }
                        else if (dNuevo == "F")
                        {
                            rdbSexFem.Checked = true;
                        }

                    }
                    else if (cmbDatoMod.SelectedValue.ToString() == "ESTCIV")
                    {

                        // The stored code is selected by value and also kept in Tag, which
                        // AgregarCambio falls back to when SelectedValue is null.
                        cmbEstadoCivil.SelectedValue =dNuevo;
                        cmbEstadoCivil.Tag = dNuevo;

                    }
                    else if (cmbDatoMod.SelectedValue.ToString() == "FECNAC")
                    {
                        ctlNuevaFecNac.Text = dNuevo;
                    }
                    else if (cmbDatoMod.SelectedValue.ToString() == "NACION")
                    {
                        ctlNuevaNac.Text = dNuevo;
                    }
                    else
                    {
                        // Every other id, such as UBIDOM, ORGANI, CIUNAC, DOMICI and NROPAS, shows
                        // its raw stored value in ctlNuevoValor; UBIDOM and ORGANI also get a
                        // readable name in ctlDetNuevo.
                        ctlNuevoValor.Text = dNuevo;

                        if (cmbDatoMod.SelectedValue.ToString() == "UBIDOM")
                        {
                            ctlDetNuevo.Text = Globales.ServicioRemoto.UbigeoObtenerNombre(ctlNuevoValor.Text);
                        }

                        if (cmbDatoMod.SelectedValue.ToString() == "ORGANI")
                        {
                            // For ORGANI the stored value is the organization id as text;
                            // Convert.ToInt32 throws on non-numeric text, and the catch below
                            // hands that to SimException.LanzarError. m_organizacion is kept so
                            // cmdVerEntidad can open it.
                            m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(ctlNuevoValor.Text));
                            ctlDetNuevo.Text = m_organizacion.Nombre;
                        }
                    }
                }
            }
            catch (Exception ex) { SimException.LanzarError(ex); }
        }

        /// <summary>
        /// Marks that the id must be read from SelectedValue; MostrarControlesDatosMod reads and
        /// resets this flag.
        /// </summary>
        private void cmbDatoMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            indexChanged = true;
            MostrarControlesDatosMod();
        }

        /// <summary>
        /// Handles typed text: the trimmed text is matched exactly against Descripcion in
        /// colDatoMod. On a match, Tag gets the IdDato and the validating flag tells
        /// MostrarControlesDatosMod to read the id from Tag; with no match, Tag becomes "" so
        /// cmbAgregar_Click refuses to add. Empty text leaves Tag unchanged.
        /// </summary>
        private void cmbDatoMod_Validating(object sender, CancelEventArgs e)
        {
            if (cmbDatoMod.Text != "")
            {
                MemberMatch<DatoRce> m = new MemberMatch<DatoRce>();
                m.FindClasses.Add(new FindClass("Descripcion", cmbDatoMod.Text.Trim(), TipoComparacion.Igual));
                DatoRce oDatorce = colDatoMod.Find(m.Match);

                if (oDatorce != null)
                {
                    cmbDatoMod.Tag = oDatorce.IdDato;
                    validating = true;
                    MostrarControlesDatosMod();
                    return;
                }

                cmbDatoMod.Tag = "";
            }
        }

        /// <summary>
        /// Resolves the typed marital-status description to its IdEstadoCivil in Tag, the fallback
        /// AgregarCambio uses when SelectedValue is null; with no match Tag becomes "".
        /// </summary>
        private void cmbEstadoCivil_Validating(object sender, CancelEventArgs e)
        {
            if (cmbDatoMod.Text != "")
            {
                MemberMatch<EstadoCivil> m = new MemberMatch<EstadoCivil>();
                m.FindClasses.Add(new FindClass("Descripcion", cmbEstadoCivil.Text.Trim(), TipoComparacion.Igual));
                EstadoCivil e1 = colEstadoCivil.Find(m.Match);

                if (e1 != null)
                {
                    cmbEstadoCivil.Tag = e1.IdEstadoCivil;
                    return;
                }

                cmbEstadoCivil.Tag = "";
            }
        }

        /// <summary>
        /// Looks the typed code up in ListpaisBen, the full PaisMaestro list, not the active-only
        /// m_colPaises used by F12. A match puts IdPais in Tag and the nationality text in
        /// ctlDetNuevo, which ValidaPais later requires to be non-empty.
        /// </summary>
        private void ctlNuevaNac_TextChanged(object sender, EventArgs e)
        {
            if (ctlNuevaNac.Text != "" && ctlNuevaNac.Text != "PER")
            {
                MemberMatch<Pais> m1 = new MemberMatch<Pais>();

                // IdPais is compared padded to three characters, so a two-letter entry such as
                // "AR" is searched as "AR "; a three-letter entry is unchanged.
                m1.FindClasses.Add(new FindClass("IdPais", ctlNuevaNac.Text.PadRight(3, ' '), TipoComparacion.Igual));
                Pais oPais = ListpaisBen.Find(m1.Match);
                if (oPais != null)
                {
                    ctlNuevaNac.Tag = oPais.IdPais;
                    ctlDetNuevo.Text = oPais.Nacionalidad;
                    return;
                }
                ctlNuevaNac.Tag = "";
                ctlDetNuevo.Text = "";
            }
            else
            {
                ctlNuevaNac.Tag = "";
                ctlDetNuevo.Text = "";

                // PER is rejected outright; clearing the text re-enters this handler with "" and
                // takes the else branch again, leaving Tag and the label empty.
                if (ctlNuevaNac.Text == "PER")
                {
                    MessageBox.Show("Beneficiario no puede ser peruano", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlNuevaNac.Tag = "";
                    ctlNuevaNac.Text = "";
                }
            }
        }

        /// <summary>
        /// Wired by the designer to ctlNuevoValor.TextChanged; it does nothing.
        /// </summary>
        private void ctlNuevoValor_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// F12 opens a picker over m_colPaises, the active countries sorted by IdPais from
        /// CargarPaises; lblF12 shows this hint when NACION is chosen.
        /// </summary>
        private void ctlNuevaNac_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.F12:
                        {
                            FrmListaSmall<Pais> list = new FrmListaSmall<Pais>(m_colPaises, "Nacionalidad");
                            list.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Código", 50, 0));
                            list.BrowseColumns.Add(new BrowseColumnClass("Nacionalidad", "Nacionalidad", 200, 1));
                            if (list.ShowDialog() == DialogResult.OK)
                            {
                                // Setting Text runs ctlNuevaNac_TextChanged, which sets Tag from
                                // ListpaisBen; the label is then set from the picked item.
                                ctlNuevaNac.Text = list.Result.IdPais;
                                ctlDetNuevo.Text = list.Result.Nacionalidad;
                                list.Dispose();
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        #endregion

        #region Eventos Pestañas

        /// <summary>
        /// Switches on the name of SelectedTab and prepares that page. Etapas and Pagos need a
        /// loaded trámite; without one, the selection is forced back to index 0, PageRegistro, and
        /// a warning is shown.
        /// </summary>
        private void tabModRCE_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (tabModRCE.SelectedTab.Name)
            {
                case "PageRegistro":
                    if (tramiteInmActual != null)
                    {
                        // Going to the registration page rereads the trámite through
                        // ActualizarTramite, so stage changes made on the other pages show here.
                        ActualizarTramite();
                    }
                    break;
                case "PageEtapa":

                    if (tramiteInmActual != null)
                    {
                        // Payments are loaded with the stages because UE_ValidarPagos asks UP
                        // whether all payments are entered.
                        UE.CargarEtapas(tramiteInmActual);
                        UP.CargarPagos(tramiteInmActual, "", false, 0);
                    }

                    if (tramiteInmActual == null)
                    {
                        tabModRCE.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar las Etapas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                    // Any status other than P locks the trámite, beneficiary, stage grid and
                    // payment grid, as UT_TramiteCargado does.
                    if (tramiteInmActual.EstadoActual != "P")
                    {
                        UT.ActivarControlesporEstado(false);
                        UB.ActivarControlesporEstado(false);
                        UE.ControlEtapaModoLectura(true); //true:Grilla solo lectura
                        UP.ControlPagoModoLectura(true); //true:Grilla solo lectura
                    }
                    break;

                case "PagePago":
                    if (tramiteInmActual != null)
                    {
                        UP.CargarPagos(tramiteInmActual, "", false, 0);
                    }

                    if (tramiteInmActual == null)
                    {
                        tabModRCE.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar los Pagos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    break;
            }
        }
        #endregion

        #region Eventos UserTramite
        /// <summary>
        /// Resets the form for a new search: clears both groups and the grid binding, locks the
        /// modification group, re-enables UT and UB, and resets the variables of UB, UE and UP. The
        /// shared fields are set to null, so cmbAgregar_Click refuses to add without a beneficiary
        /// and the tab handler refuses the Etapas and Pagos pages.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            UB.LimpiarControlBeneficiario();

            Funciones.LimpiarControles(grupoDatosCE, true, false, true);
            Funciones.LimpiarControles(grupoDatosGenerales, true, true, true);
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
            // With DatoEliminar null, cmbQuitar_Click relies on RowEnter rebuilding it before a
            // removal.
            DatoEliminar = null;
            Beneficiario = null;
            lblF12.Visible = false;
            lblDetallesRCE.Text = "";
        }

        /// <summary>
        /// Main load step, also rerun by ActualizarTramite. It loads the beneficiary, card data and
        /// grid, decides which parts are editable from the current stage and status, then writes
        /// into lblDetallesRCE the changes of this person's trámites of the same type that are in
        /// status A.
        /// </summary>
        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            // The person is read from the trámite's IdPersona; Beneficiario is what
            // cmbAgregar_Click, AgregarCambio and the validation methods use.
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            if (tramiteInmActual != null)
            {
                UB.CargarDatosPersona(tramiteInmActual);                
                // UE.EtapaActual gives the current stage; its IdEtapa is compared below with stage
                // ids kept as strings in Globales.ParametroMaestro and converted with
                // Convert.ToInt32.
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UB.CargarEtapa(m_etapaActual);
                Guid IdPersona = tramiteInmActual.IdPersona;
                // IdPersona is passed, but the card is found through Beneficiario, so Beneficiario
                // has to be assigned before this call.
                CargarDatosCarExt(tramiteInmActual.IdPersona);
                CargarGridDatosMod();

                // Beneficiary association is disabled when the current stage is another stage in
                // status I; the status P block below can enable it again at the association stage.
                if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(false);
                }

                // The modification group is unlocked only at the RCE modification stage in status
                // I; the next block locks it again when the trámite status is not P.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"]) && m_etapaActual.Estado == "I")
                {
                    ModoLecturaGrupoModificacionDatos(false);
                }

                // The two status blocks are exclusive: anything but P locks every part and hides
                // the step-back option, while P makes both grids editable and shows it.
                if (tramiteInmActual.EstadoActual != "P")
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true); //true:Grilla solo lectura
                    UP.ControlPagoModoLectura(true); //true:Grilla solo lectura
                    ModoLecturaGrupoModificacionDatos(true); //Datos de RCE
                    UE.RetroEMostrar(false); //muestra o esconde retroceder etapa
                }

                if (tramiteInmActual.EstadoActual == "P")
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                    {
                        UB.HabilitaAsocBen(true);
                    }
                    UE.ControlEtapaModoLectura(false); //false:Grilla editable
                    UP.ControlPagoModoLectura(false); //false:Grilla editable
                    UE.RetroEMostrar(true); //muestra o esconde retroceder etapa
                }

                List<Tramite> lstTramitesBen = new List<Tramite>();
                List<Tramite> lstTramitesBenEmprendedor = new List<Tramite>();
                List<ModificacionRce> colModRce = new List<ModificacionRce>();
                List<TramiteInm> colTMusr = new List<TramiteInm>();
                List<TramiteInm> colTMAbiertos = new List<TramiteInm>();

                // All trámites of the person are fetched; only those whose IdTipoTramite equals
                // m_tipoTramite and whose status is A are described. None found leaves
                // lblDetallesRCE empty, since it is cleared just below.
                colTMusr = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);

                lblDetallesRCE.Text = "";

                foreach (TramiteInm tramite in colTMusr)
                {
                    if (tramite.IdTipoTramite == m_tipoTramite && tramite.EstadoActual == "A")
                    {
                        colTMAbiertos.Add(tramite);
                    }
                }

                if (colTMAbiertos.Count == 0)
                    return;

                // For each change, eldan and eldn get display texts for the old and new values,
                // chosen by IdDato; both start as "" so codes without a match show blank.
                string detalles = "";
                foreach (TramiteInm tramite in colTMAbiertos)
                {
                    colModRce = Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramite.NumeroTramite);
                    foreach (ModificacionRce dmr in colModRce)
                    {
                        string eldan = "";
                        string eldn = "";

                        // District codes become the Nombre of the first entry
                        // UbigeoListarConsolidadoTodo returns; a null or empty list gives a blank.
                        if (dmr.IdDato == "UBIDOM")
                        {
                            List<Ubigeo> lubigeosAnterior = new List<Ubigeo>();
                            lubigeosAnterior = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(dmr.DatoAnterior);

                            if (lubigeosAnterior == null || lubigeosAnterior.Count==0)
                            {
                                eldan = "";
                            }
                            else
                            {
                                eldan = lubigeosAnterior[0].Nombre;
                            }

                            List<Ubigeo> lubigeosNuevo = new List<Ubigeo>();
                            lubigeosNuevo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(dmr.DatoNuevo);

                            if (lubigeosNuevo == null || lubigeosNuevo.Count == 0)
                            {
                                eldn = "";
                            }
                            else
                            {
                                eldn = lubigeosNuevo[0].Nombre;
                            }
                        }
                        // Country codes are shown as the country's Nombre from PaisLeer, blank
                        // when not found.
                        if (dmr.IdDato == "NACION")
                        {
                            Pais pAnterior = new Pais();
                            pAnterior = Globales.ServicioRemoto.PaisLeer(dmr.DatoAnterior);

                            if (pAnterior == null)
                            {
                                eldan = "";
                            }
                            else
                            {
                                eldan = pAnterior.Nombre;
                            }

                            Pais pNuevo = new Pais();
                            pNuevo = Globales.ServicioRemoto.PaisLeer(dmr.DatoNuevo);

                            if (pNuevo == null)
                            {
                                eldn = "";
                            }
                            else
                            {
                                eldn = pNuevo.Nombre;
                            }
                        }

                        // Marital-status codes map to fixed words: C, S, V, D and N become CASADO,
                        // SOLTERO, VIUDO, DIVORCIADO and NO DEFINIDO. For example an old S and new
                        // C render as SOLTERO and CASADO; any other letter stays blank.
                        if (dmr.IdDato == "ESTCIV")
                        {
                            if (dmr.DatoAnterior == "C")
                            {
                                eldan = "CASADO";
                            }
                            if (dmr.DatoAnterior == "S")
                            {
                                eldan = "SOLTERO";
                            }
                            if (dmr.DatoAnterior == "V")
                            {
                                eldan = "VIUDO";
                            }
                            if (dmr.DatoAnterior == "D")
                            {
                                eldan = "DIVORCIADO";
                            }
                            if (dmr.DatoAnterior == "N")
                            {
                                eldan = "NO DEFINIDO";
                            }

                            if (dmr.DatoNuevo == "C")
                            {
                                eldn = "CASADO";
                            }
                            if (dmr.DatoNuevo == "S")
                            {
                                eldn = "SOLTERO";
                            }
                            if (dmr.DatoNuevo == "V")
                            {
                                eldn = "VIUDO";
                            }
                            if (dmr.DatoNuevo == "D")
                            {
                                eldn = "DIVORCIADO";
                            }
                            if (dmr.DatoNuevo == "N")
                            {
                                eldn = "NO DEFINIDO";
                            }
                        }

                        if (dmr.IdDato == "ORGANI")
                        {
                            Organizacion OrgAnterior = new Organizacion();
                            // An empty old organization id is replaced by "0" on the change object
                            // itself before conversion, because Convert.ToInt32 throws on ""; the
                            // new id is converted as stored.
                            if (dmr.DatoAnterior.Equals(""))
                            {
                                dmr.DatoAnterior = "0";
                                OrgAnterior = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(dmr.DatoAnterior));
                            }
                            else
                            {
                                OrgAnterior = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(dmr.DatoAnterior));
                            }

                            if (OrgAnterior == null)
                            {
                                eldan = "";
                            }
                            else
                            {
                                eldan = OrgAnterior.Nombre;
                            }

                            Organizacion OrgNuevo = new Organizacion();
                            OrgNuevo = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(dmr.DatoNuevo));

                            if (OrgNuevo == null)
                            {
                                eldn = "";
                            }
                            else
                            {
                                eldn = OrgNuevo.Nombre;
                            }
                        }

                        // Here the id is trimmed, so the padded "SEXO  " matches; only an old M
                        // and a new F get words, other codes stay blank.
                        if (dmr.IdDato.Trim() == "SEXO")
                        {
                            if (dmr.DatoAnterior == "M")
                            {
                                eldan = "MASCULINO";
                            }
                            if (dmr.DatoNuevo == "F")
                            {
                                eldn = "FEMENINO";
                            }
                        }

                        // The remaining ids show their stored text as is, with null shown as
                        // blank.
                        if (dmr.IdDato != "NACION" && dmr.IdDato != "UBIDOM" && dmr.IdDato != "ESTCIV" && dmr.IdDato != "ORGANI" && dmr.IdDato.Trim() != "SEXO")
                        {
                            if (dmr.DatoAnterior == null)
                            {
                                eldan = "";
                            }
                            else
                            {
                                eldan = dmr.DatoAnterior;
                            }

                            if (dmr.DatoNuevo == null)
                            {
                                eldn = "";
                            }
                            else
                            {
                                eldn = dmr.DatoNuevo;
                            }
                        }

                        // Each change adds four lines and a dashed separator, for example
                        // "Trámite: <number>", "Descripción: <DescDato>", "Dato Anterior:
                        // SOLTERO", "Dato Nuevo: CASADO".
                        string buffer = "Trámite: " + dmr.NumeroTramite + "\r\n" +
                            "Descripción: " + dmr.DescDato + "\r\n" +
                            "Dato Anterior: " + eldan + "\r\n" +
                            "Dato Nuevo: " + eldn + "\r\n--------------------\r\n";
                        detalles += buffer;
                    }
                }
                lblDetallesRCE.Text = detalles;
            }
        }

        /// <summary>
        /// Before approval through UT, the trámite is reread from the server so m_etapaActual
        /// reflects the stored stage; then UE loads the stages of the passed trámite and approves
        /// with m_tipoTramite. The reread uses tramiteInmActual's number, so a trámite must already
        /// be loaded.
        /// </summary>
        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);

                m_etapaActual = UE.EtapaActual(tramiteInmActual);
               
                UE.CargarEtapas(tramiteInm);
                UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);                
            }
        }

        /// <summary>
        /// Same sequence as UT_EtapasAprobar, ending in UE.RegistrarEtapas instead of approval.
        /// </summary>
        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);

                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                UE.CargarEtapas(tramiteInm);
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }

        #endregion

        #region Eventos UserBeneficiario
        /// <summary>
        /// Only stores UB's trámite as the current one; nothing on screen is refreshed.
        /// </summary>
        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
        }

        /// <summary>
        /// Runs when the user associates another person in UB. The card group is cleared first
        /// because CargarDatosCarExt writes fields only when a card is found. If UB.ValidarPersona
        /// fails, the stage grid becomes read-only and UT is disabled while UB stays enabled so
        /// another person can be chosen.
        /// </summary>
        private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            Beneficiario = persona;
            Funciones.LimpiarControles(grupoDatosCE, true, false, true);            

            CargarDatosCarExt(Beneficiario.IdPersona);

            if (!UB.ValidarPersona())
            {
                UE.ControlEtapaModoLectura(true); //true:Grilla solo lectura
                UT.ActivarControlesporEstado(false);
                UB.ActivarControlesporEstado(true);
                return;
            }
            
            UE.ControlEtapaModoLectura(false); //false:Grilla editable
            UB.ActivarControlesporEstado(true);
            UT.ActivarControlesporEstado(true);
        }
        #endregion

        #region Eventos UserEtapas

        /// <summary>
        /// Checks before UE registers a stage. The stage whose id is ID_ETAPA_RECEPCION_DINM skips
        /// them; any other stage needs a card (ValidarPersonaCE) and a calidad of Tipo R or I
        /// (validaDatosExpediente), and a failure sets Cancelar and stops.
        /// </summary>
        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                if (!ValidarPersonaCE())
                {
                    Cancelar = true;
                    return;
                }

                if (!validaDatosExpediente())
                {
                    Cancelar = true;
                    return;
                }
                UB.CargarEtapa(etapaActual);

                // Cancelar is set to false only for the association stage in status F; failed
                // checks above have already returned.
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
                {
                    Cancelar = false;
                }
            }
        }

        /// <summary>
        /// Checks before UE approves a stage, in order: a beneficiary exists, or the form itself
        /// closes; a card exists; the calidad Tipo is R or I; and the residence expiry date is not
        /// past. Each failure sets Cancelar and stops.
        /// </summary>
        private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (!ValidarExistePersona())
            {
                Cancelar = true;
                this.Close();
                return;
            }
            if (!ValidarPersonaCE())
            {
                Cancelar = true;
                return;
            }

            if (!validaDatosExpediente())
            {
                Cancelar = true;
                return;
            }

            if (!ValidarPersonaFVR())
            {
                Cancelar = true;
                return;
            }

            // At the association stage in status I, the beneficiary's calidad must also be marked
            // active in CalidadMigratoriaMaestro.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I" && ValidaCalMigActiva() == false)
            {
                MessageBox.Show("La Calidad Migartoria de la Persona no se encuentra activa. Registre la Calidad Migratoria correcta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cancelar = true;
                return;
            }

            // At the RCE modification stage in status I, approval needs at least one change in the
            // grid.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"]) && etapaActual.Estado == "I" && dgvDatosMod.RowCount == 0)
            {
                MessageBox.Show("Ingrese los Datos a Modificar del RCE ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cancelar = true;
            }
        }

        /// <summary>
        /// Runs after UE approves a stage. Finishing the association stage (status F) locks
        /// association; finishing the modification stage (status F) applies a passport-number
        /// change, NROPAS, to the person's PAS documents and locks the modification group.
        /// </summary>
        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            UB.CargarEtapa(etapaActual);

            String numDocSAL = "";
            Boolean esta = false;

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
            {
                UB.HabilitaAsocBen(false);
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"]) && etapaActual.Estado == "F")
            {
                bool exisNro = false;

                // The loop has no break, so the last NROPAS change in the list sets numDocSAL.
                List<ModificacionRce> listaMod = new List<ModificacionRce>(Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite));
                if (listaMod.Count > 0)
                {
                    foreach (ModificacionRce mod1 in listaMod)
                    {
                        if (mod1.IdDato == "NROPAS")
                        {
                            exisNro = true;
                            numDocSAL = mod1.DatoNuevo;
                        }
                    }
                }
                if (exisNro)
                {
                    // Each PAS document of the person is rewritten with its own number and false
                    // as the last argument; esta records whether one already carries the new
                    // number.
                    List<DocPersona> colDoc = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tramiteInmActual.IdPersona);
                    if (colDoc.Count > 0)
                    {
                        foreach (DocPersona doc in colDoc)
                        {
                            if (doc.IdDocumento == "PAS")
                            {
                                Globales.ServicioRemoto.DocumentoPersonaActualizarNum(tramiteInmActual.IdPersona, "PAS", doc.Numero, doc.Numero, false);

                                if (doc.Numero == numDocSAL)
                                {
                                    esta = true;
                                }
                            }
                        }
                    }
                }

                ModoLecturaGrupoModificacionDatos(true);
                Cancelar = false;
            }

            // The trámite is reread because approving a stage can change its status; the document
            // update and locking below run only when the stored status is A.
            TramiteInm tramiteValida = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            
            if (tramiteValida.EstadoActual == "A")
            {
                // numDocSAL is filled only in the modification-stage branch above. When set, the
                // number is registered as a new PAS document if no PAS had it, or updated with
                // true as the last argument if one did, and is then made the person's identity
                // document.
                if (numDocSAL != null && numDocSAL != "")
                {
                    if (!esta)
                    {
                        Globales.ServicioRemoto.DocumentoRegistrar(tramiteInmActual.IdPersona, "PAS", numDocSAL.Trim(), true);
                    }

                    if (esta)
                    {
                        Globales.ServicioRemoto.DocumentoPersonaActualizarNum(tramiteInmActual.IdPersona, "PAS", numDocSAL.Trim(), numDocSAL.Trim(),true);
                    }

                    Globales.ServicioRemoto.PersonaActualizaDocumentoIdentidad(tramiteInmActual.IdPersona, "PAS", numDocSAL.Trim());
                }
                // UT reloads the trámite status and both grids become read-only.
                UT.ActualilizarEstadoTramite();
                UE.ControlEtapaModoLectura(true); //true:Grilla solo lectura
                UP.ControlPagoModoLectura(true); //true:Grilla solo lectura
            }
        }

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
        /// Receives a trámite from UE and shows it fully read-only: UT, UB, both grids and the
        /// modification group are locked, and the card data is reloaded for the trámite's person.
        /// </summary>
        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UT.ActivarControlesporEstado(false);
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            CargarDatosCarExt(tramiteInmActual.IdPersona);
            UE.ControlEtapaModoLectura(true); //true:Grilla solo lectura
            UP.ControlPagoModoLectura(true); //true:Grilla solo lectura
            ModoLecturaGrupoModificacionDatos(true);  
        }

        /// <summary>
        /// Cancels the stage step while UP reports that the payments are not all entered.
        /// </summary>
        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (!UP.PagosTotalIngresados())
            {
                Cancelar = true;
            }
        }
        #endregion

        #region Métodos
        
        private void CargarDatosCarExt(Guid IdPersona)
        {
            // The card is found through Beneficiario (UltimoCarnet). If none is found,
            // v_carnetExtranjeria is cleared.
            string idUltimo = UltimoCarnet();
            if (idUltimo != "")
            {
                // v_carnetExtranjeria is shared: the validation methods and this method overwrite
                // it whenever they look up the card.
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(idUltimo);
            }
            else
            {
                v_carnetExtranjeria = null;
            }

            // When no card is found the CE boxes keep what they showed; UB_UsuarioCambiado and
            // UT_LimpiarControles clear the group beforehand.
            if (v_carnetExtranjeria != null)
            {
                ctlNumCE.Text = v_carnetExtranjeria.NumeroCarnet;
                // Dates are written as text into the 00/00/0000 masked boxes; ValidarPersonaFCE
                // and ValidarPersonaFVR later parse these texts back with DateTime.Parse.
                ctlFecExp.Text = Convert.ToString(v_carnetExtranjeria.FechaEmision);
                ctlFecCad.Text = Convert.ToString(v_carnetExtranjeria.FechaCaducidad);

                // A missing residence expiry date leaves that box empty, which ValidarPersonaFVR
                // accepts as valid.
                if(v_carnetExtranjeria.FechaVencRes.HasValue)
                {
                    ctlFecVctoRes.Text = Convert.ToString(v_carnetExtranjeria.FechaVencRes);
                }
                else if (!v_carnetExtranjeria.FechaVencRes.HasValue)
                {
                    ctlFecVctoRes.Text = "";
                }
                
                ctlFecInscrip.Text = Convert.ToString(v_carnetExtranjeria.FechaInscripcion);
            }
        }

        /// <summary>
        /// Fails when the code is blank, or when it is non-empty but ctlDetNuevo is blank, meaning
        /// ctlNuevaNac_TextChanged found no country; &amp;&amp; binds before ||, so an unknown code
        /// fails and a resolved "AR" passes.
        /// </summary>
        private bool ValidaPais()
        {
            if (ctlNuevaNac.Text.Trim() == "" || ctlNuevaNac.Text != "" && ctlDetNuevo.Text == "")
            {
                MessageBox.Show("Ingrese el País correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNuevoValor.Text = "";
                ctlNuevoValor.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The text "  /  /" is what the code treats as the empty mask. A filled date must parse
        /// with the current culture, have a year of 1900 or later and fall before today, so a date
        /// in 1890 and today's date both fail. An empty mask asks for a date and returns false.
        /// </summary>
        private bool ValidaNuevaFecNac()
        {
            if (ctlNuevaFecNac.Text != "  /  /")
            {
                DateTime fe;
                if (!(DateTime.TryParse(ctlNuevaFecNac.Text, out  fe)))
                {
                    MessageBox.Show("Fecha de Nacimiento ingresada Inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlNuevaFecNac.Focus();
                    return false;
                }
                else
                {
                    DateTime date = DateTime.Parse(ctlNuevaFecNac.Text);
                    if (date.Year < 1900 || DateTime.Parse(ctlNuevaFecNac.Text).Date >= DateTime.Today)
                    {
                        MessageBox.Show("Fecha de Nacimiento ingresada Inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ctlNuevaFecNac.Focus();
                        return false;
                    }
                    return true;
                }
            }
            else
                if (ctlNuevaFecNac.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la nueva fecha", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            return false;
        }

        /// <summary>
        /// Loads the items from the service into colDatoMod, which the Validating handler and
        /// AgregarCambio search. Showing Descripcion replaces the designer's IdDato display, while
        /// ValueMember stays IdDato so SelectedValue is the id.
        /// </summary>
        private void cargarDatoMod()
        {
            colDatoMod = Globales.ServicioRemoto.DatoRceListar();

            cmbDatoMod.DataSource = colDatoMod;
            cmbDatoMod.DisplayMember = "Descripcion";
            cmbDatoMod.ValueMember = "IdDato";
            cmbDatoMod.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Binds marital statuses from EstadoCivilMaestro; SelectedValue is the IdEstadoCivil code
        /// that AgregarCambio stores as the new value.
        /// </summary>
        private void cargarEstadoCivil()
        {
            colEstadoCivil = new List<EstadoCivil>(Globales.EstadoCivilMaestro.Values);
            cmbEstadoCivil.DataSource = colEstadoCivil;
            cmbEstadoCivil.DisplayMember = "Descripcion";
            cmbEstadoCivil.ValueMember = "IdEstadoCivil";
            cmbEstadoCivil.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Builds m_colPaises for the F12 picker: countries whose Activo equals true, sorted
        /// ascending by IdPais. ListpaisBen, used to resolve typed codes, stays unfiltered.
        /// </summary>
        private void CargarPaises()
        {
            m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);

            //Obtener 
            MemberMatch<Pais> match = new MemberMatch<Pais>();
            match.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            match.UnionType = TipoUnion.All;

            //Ordenar 
            m_colPaises = m_colPaises.FindAll(match.Match);
            MemberComparer<Pais> oc = new MemberComparer<Pais>();
            oc.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));

            m_colPaises.Sort(oc);
        }

        /// <summary>
        /// Rebinds the grid to the changes stored for tramiteInmActual, so a trámite must be
        /// loaded; any failure is handed to SimException.LanzarError.
        /// </summary>
        private void CargarGridDatosMod()
        {
            try
            {
                //Cargamos datos a grilla de Datos Modificación
                List<ModificacionRce> listaMod = new List<ModificacionRce>(Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite));                
                DatosModbindingSource.DataSource = listaMod;
            }
            catch (Exception ex) { SimException.LanzarError(ex); }
        }

        /// <summary>
        /// Builds one ModificacionRce from the editor shown for the id in cmbDatoMod.Tag, fills
        /// DatoAnterior with the person's current value read through ExtranjeroLeerDatoRce, then
        /// updates the stored change for the same trámite and IdDato if one exists or registers a
        /// new one, and reloads the grid.
        /// </summary>
        private void AgregarCambio()
        {
            String nat="";
            String col="";
            String val="";
            String dan="";

            // lblF12 is hidden here and shown again only in the NACION branch.
            lblF12.Visible = false;

            ModificacionRce mc = new ModificacionRce();
            ModificacionRce mc1 = new ModificacionRce();
            Extranjero oe = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
            Pais op = Globales.ServicioRemoto.PaisLeer(Beneficiario.IdPaisNacionalidad);

            String dDato = cmbDatoMod.Text;

            if (cmbDatoMod.Tag != null)
            {                
                // SEXO takes M or F from the radio buttons; with neither checked, val stays "".
                if (cmbDatoMod.Tag.ToString() == "SEXO  ")
                {
                    if (rdbSexMas.Checked == true)
                    {
                        val = "M";
                    }
                    else
                        if (rdbSexFem.Checked == true)
                        {
                            val = "F";
                        }
                }
                else
                    if (cmbDatoMod.Tag.ToString() == "ESTCIV")
                    {
                        // The bound SelectedValue is preferred; the Tag set by
                        // cmbEstadoCivil_Validating or RowEnter is the fallback.
                        if (cmbEstadoCivil.SelectedValue != null)
                        {
                            val = cmbEstadoCivil.SelectedValue.ToString();
                        }
                        else
                            if (cmbEstadoCivil.Tag != null)
                            {
                                val = cmbEstadoCivil.Tag.ToString();
                            }
                    }
                    else
                        if (cmbDatoMod.Tag.ToString() == "FECNAC")
                        {
                            // A failed date check returns before anything is saved;
                            // ValidaNuevaFecNac has already shown its message.
                            if (ValidaNuevaFecNac() != true)
                            {
                                return;
                            }
                            val = ctlNuevaFecNac.Text;                            
                        }
                        else
                            if (cmbDatoMod.Tag.ToString() == "NACION")
                            {
                                lblF12.Visible = true;
                                // ValidaPais needs a code that ctlNuevaNac_TextChanged resolved;
                                // the typed code itself is stored as the new value.
                                if (!this.ValidaPais()) 
                                { 
                                    return; 
                                };
                                val = ctlNuevaNac.Text;  
                            }
                            else
                                if (ctlNuevoValor.Text != "")
                                {
                                    val = ctlNuevoValor.Text;
                                }
                                else
                                {
                                    MessageBox.Show("Ingrese el nuevo dato a modificar", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }



                try
                {
                    // The DatoRce entry for the id supplies the table and column names; with the
                    // person's id they tell ExtranjeroLeerDatoRce which current value to return as
                    // DatoAnterior. With no matching entry the three strings stay empty.
                    foreach (DatoRce dr in colDatoMod)
                    {
                        if (cmbDatoMod.Tag.ToString() == dr.IdDato)
                        {
                            nat = dr.NombreTabla;
                            col = dr.NombreCampo;
                            dan = Globales.ServicioRemoto.ExtranjeroLeerDatoRce(Beneficiario.IdPersona, nat, col);
                            break;
                        }
                    }

                    mc.NumeroTramite = tramiteInmActual.NumeroTramite;
                    mc.DatoNuevo = val;
                    mc.DatoAnterior = dan;
                    mc.NombreCampo = col;
                    mc.NombreTabla = nat;
                    mc.IdDato = cmbDatoMod.Tag.ToString();

                    // One change is kept per trámite and IdDato: when one exists, the stored row
                    // is copied into mc1 and ModificacionRceModificar receives the new object
                    // first and the stored one second.
                    if (Globales.ServicioRemoto.ModificacionRceExiste(tramiteInmActual.NumeroTramite, mc.IdDato) == true)
                    {
                        List<ModificacionRce> lMod = Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite);

                        foreach (ModificacionRce mr in lMod)
                        {
                            if (mc.IdDato == mr.IdDato)
                            {
                                mc1.DatoAnterior = mr.DatoAnterior;
                                mc1.DatoNuevo = mr.DatoNuevo;
                                mc1.DescDato = mr.DescDato;
                                mc1.IdDato = mr.IdDato;
                                mc1.NombreCampo = mr.NombreCampo;
                                mc1.NombreTabla = mr.NombreTabla;
                                mc1.NumeroTramite = mr.NumeroTramite;
                                Globales.ServicioRemoto.ModificacionRceModificar(mc,mc1);
                                break;
                            }
                        }
                    }
                    else
                    {
                        Globales.ServicioRemoto.ModificacionRceRegistrar(mc);
                    }
                    // The grid is reloaded only after a successful save; a service error goes to
                    // SimException.LanzarError and skips the reload.
                    CargarGridDatosMod();
                }
                catch (Exception ex) { SimException.LanzarError(ex); }
            }
        }

        private void LimpiarDatoRetirado()
        {
            // Clears the editors after a removal; the marital-status combo and sex radios keep
            // their values.
            ctlNuevoValor.Text = "";
            ctlNuevaFecNac.Text = "";
            ctlNuevaNac.Text = "";
            ctlDetNuevo.Text = "";
        }

        /// <summary>
        /// Rereads the trámite, reruns UT_TramiteCargado directly to rebuild the whole registration
        /// page, then refreshes UT's status and stages. tramiteInmActual must be non-null, which
        /// tabModRCE_Selecting checks before calling.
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
        /// All value editors sit at about the same spot in grupoDatosGenerales (x 106 to 108, y
        /// 37), so for each id this hides the others, shows one, and orders them with SendToBack
        /// and BringToFront. Every editor and the detail label are cleared first.
        /// </summary>
        private void MostrarControlesDatosMod()
        {
            string id = ""; //Id de control (opción seleccionada)
            ctlDetNuevo.Text = "";
            ctlNuevoValor.Text = "";
            ctlNuevaFecNac.Text = "";
            ctlNuevaNac.Text = "";

            //Opciones
            ctlNuevoValor.ReadOnly = false;
            cmdEntidad.Visible = false;
            cmdVerEntidad.Visible = false;
            cmdUbigeo.Visible = false;
            lblF12.Visible = false;            

            // The id comes from SelectedValue after a selection change, or from Tag after
            // Validating matched typed text; the Tag branch runs second and wins if both flags are
            // set. With neither flag, id is "" and the default layout applies.
            if (indexChanged)
            {
                id = cmbDatoMod.SelectedValue.ToString();
                indexChanged = false;
            }
            if (validating)
            {
               id = cmbDatoMod.Tag.ToString();
               validating = false;
            }

            switch (id)
            {
                case "FECNAC":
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
                    break;

                // ORGANI shows ctlNuevoValor read-only with the Entidad and Ver buttons, so the id
                // can only come from FrmEntidadBuscar.
                case "ORGANI":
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
                    break;

                // The case label carries the same two trailing spaces as the stored id.
                case "SEXO  ":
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
                    break;

                case "ESTCIV":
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
                    break;

                // NACION shows the three-character ctlNuevaNac editor and the F12 hint.
                case "NACION":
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
                    break;

                // The free-text ids differ only in ctlNuevoValor.MaxLength: CIUNAC 50, DOMICI 100,
                // NROPAS 25 and any other id 40 characters.
                case "CIUNAC":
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
                    break;

                // UBIDOM shows ctlNuevoValor read-only with the Ubigeo button, so the code comes
                // only from the district picker; cmdEntidad is pushed back because it shares
                // cmdUbigeo's location (4, 59).
                case "UBIDOM":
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
                    break;

                case "DOMICI":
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
                    break;

                case "NROPAS":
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
                    break;

                default:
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
                    break;
            }
        }

        /// <summary>
        /// Returns the NumeroCarnet of the first card CarnetExtranListarporPerso lists for the
        /// beneficiary, or "" when there is no beneficiary or no card; callers treat "" as no card.
        /// </summary>
        private string UltimoCarnet()
        {
            string unCarnet = "";
            if (Beneficiario != null)
            {
                List<CarnetExtranjeria> lPC = Globales.ServicioRemoto.CarnetExtranListarporPerso(Beneficiario.IdPersona);

                if (lPC.Count > 0)
                {
                    foreach (CarnetExtranjeria ced in lPC)
                    {
                        unCarnet = ced.NumeroCarnet;
                        return unCarnet;
                    }
                }
            }
            return unCarnet;
        }

        /// <summary>
        /// Reloads the card into v_carnetExtranjeria when a number is found, then runs the calidad
        /// check and discards its result.
        /// </summary>
        private void ValidarPersona()
        {
            if (Beneficiario != null)
            {
                string idUltimo = UltimoCarnet();

                if (idUltimo != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(idUltimo);
                }

                ValidarPersonaCM();
            }
        }
     
        /// <summary>
        /// Only checks that a beneficiary is set; UE_EtapasAprobar closes the form when this fails.
        /// </summary>
        private bool ValidarExistePersona()
        {
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the card for the latest number; with no number, v_carnetExtranjeria keeps its
        /// earlier value, which CargarDatosCarExt sets to null when it finds no card.
        /// </summary>
        private bool ValidarPersonaCE()
        {            
            string idUltimo = UltimoCarnet();

            if (idUltimo != "")
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(idUltimo);
            }

            if (v_carnetExtranjeria == null)
            {
                MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;            
        }

        /// <summary>
        /// Passes when the beneficiary's entry in CalidadMigratoriaMaestro has Tipo R or I; any
        /// other Tipo, or no beneficiary, shows a warning and returns false.
        /// </summary>
        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "R" || Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "I")
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;

        }

        /// <summary>
        /// Loads the card, then accepts it when the expiry date in ctlFecCad is today or later; an
        /// earlier date warns and returns false. The date comes from the text CargarDatosCarExt
        /// wrote, not from the card object.
        /// </summary>
        private bool ValidarPersonaFCE()
        {
            if (Beneficiario != null)
            {
                string idUltimo = UltimoCarnet();

                if (idUltimo != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(idUltimo);
                }
               
                if (v_carnetExtranjeria != null)
                {
                    DateTime date = DateTime.Parse(ctlFecCad.Text);
                    if (date.Date >= DateTime.Today)
                    {
                        return true;
                    }
                    else
                        if (DateTime.Parse(ctlFecCad.Text).Date <= DateTime.Today)
                        {
                            MessageBox.Show("Se encuentra vencido el C.E. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                }
                if (v_carnetExtranjeria == null)
                {
                    MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente Ingresado. Beneficiario debe contar con Carnet de Extranjeria para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                                                           
                }
            }
            return false;
        }

        /// <summary>
        /// Like ValidarPersonaFCE but for ctlFecVctoRes: an empty mask, written when the card has
        /// no residence expiry, counts as valid, today passes and yesterday warns. No card returns
        /// false silently; no beneficiary shows a message.
        /// </summary>
        private bool ValidarPersonaFVR()
        {
            if (Beneficiario != null)
            {
                string idUltimo = UltimoCarnet();

                if (idUltimo != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(idUltimo);
                }

                if (v_carnetExtranjeria != null)
                {
                    if (ctlFecVctoRes.Text != "  /  /")
                    {
                        DateTime date = DateTime.Parse(ctlFecVctoRes.Text);
                        if (date.Date >= DateTime.Today)
                        {
                            return true;
                        }
                        else
                            if (DateTime.Parse(ctlFecVctoRes.Text).Date <= DateTime.Today)
                            {
                                MessageBox.Show("Se encuentra vencida la fecha de Residencia ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>
        /// Wraps ValidarPersonaCM, the calidad-type check.
        /// </summary>
        private bool validaDatosExpediente()
        {
            if (ValidarPersonaCM() == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// true locks the modification group and false unlocks it; ctlNuevaNac is not in this list.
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

        /// <summary>
        /// Returns the Activo flag of the beneficiary's calidad; it indexes by
        /// Beneficiario.IdCalidad, so a beneficiary must be set.
        /// </summary>
        private bool ValidaCalMigActiva()
        {
            bool activo = false;

            if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo)
            {
                activo = true;
            }
            else
                if (!Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo)
                {
                    activo = false;
                }

            return activo;
        }
        #endregion

        /// <summary>
        /// Handles clicks on the Visualizar button column. Column 4 is
        /// idDatoDataGridViewTextBoxColumn in the designer's column order, so the IdDato is read
        /// even though that column is hidden.
        /// </summary>
        private void dgvDatosMod_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDatosMod.RowCount == 0)
            {
                return;
            }

            string sIdDato = "";
            if (dgvDatosMod.Columns[e.ColumnIndex].Name == "Visualizar")
            {
                sIdDato = dgvDatosMod[4, e.RowIndex].Value.ToString();
                // TIFAMI opens a non-modal family list for the trámite; any other non-empty id is
                // shown as a PDF.
                if (sIdDato == "TIFAMI")
                {
                    FrmListarFamiliarModRCE fand = new FrmListarFamiliarModRCE(tramiteInmActual.NumeroTramite);
                    fand.Show();
                }
                else
                {
                    if (sIdDato != "")
                    {
                        MostrarPDF(sIdDato);
                    }
                }
                
            }
        }
        /// <summary>
        /// Fetches the document bytes for this trámite and id with the fixed code "01", writes them
        /// to the temp folder as &lt;IdDato&gt;.pdf, for example NROPAS.pdf, replacing an earlier
        /// copy, and opens the file with Process.Start.
        /// </summary>
        private void MostrarPDF(string sIdDato)
        {
            Boolean ban = false;
            string ruta = "";

            try
            {
                string codTemporal = "01";
                byte[] bytes;
                bytes = Globales.ServicioRemoto.DevuelveDocumentoRequisito(codTemporal, tramiteInmActual.NumeroTramite,sIdDato);
                
                if (bytes != null)
                {
                    ruta = sIdDato + ".pdf";
                    string temppath = System.IO.Path.GetTempPath();
                    ruta = System.IO.Path.Combine(temppath, ruta);

                    // ban is true only while the file is being written, so a failure during that
                    // write to an existing file is reported as the document being open; other
                    // failures go to SimException.LanzarError.
                    ban = true;
                    File.WriteAllBytes(ruta, bytes);
                    ban = false;
                    Process.Start(ruta);
                }
                else
                {
                    MessageBox.Show("No se encontró documento asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(ruta) && ban != false)
                {
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    SimException.LanzarError(ex);
                }
            }
        }
    }
}
