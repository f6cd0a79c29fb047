/*
 * Drives one screen where a preinscription record is searched by code or by names through
 * Globales.ServicioRemoto, shown in the upper grid, and matched against stored person records
 * shown in the lower grid. A search runs BuscarPreinscripcion, then Validar, then BuscarCodigoPre
 * or BuscarPorNombre, which bind the upper grid and call BuscarCoincidencias (which first runs
 * TramiteMasivo) for its current row. The flag bGridRegLoad gates the upper grid's
 * SelectionChanged so a rebind does not trigger a match search on its own. Nueva Persona and
 * Actualizar Datos write the saved person back to the preinscription and search again, and only
 * those two paths enable Evaluar Tramite.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using System.IO;
using System.Diagnostics;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmListarRegularizacionMigratoria : Form
    {
        TramiteInm m_tramite;
        /// <summary>
        /// Set false before any rebind of the upper grid and true only after the first match search
        /// has run, so SelectionChanged raised while binding or clearing does not call
        /// BuscarCoincidencias.
        /// </summary>
        bool bGridRegLoad;
        /// <summary>
        /// Holds the preinscription row last taken from the upper grid's CurrentRow, refreshed by
        /// BuscarCoincidencias and by each button handler before use.
        /// </summary>
        ActualizacionDatosPDA objPesonaPDASelec;

        public FrmListarRegularizacionMigratoria()
        {           
            InitializeComponent();           
        }

        private void groupBox19_Enter(object sender, EventArgs e)
        {

        }
      
        private void FrmListarRegularizacionMigratoria_Load(object sender, EventArgs e)
        {
        }
                
    
        #region ExtranjeroRegularizacion
        /// <summary>
        /// Fires when this radio is checked or unchecked, so with only two radios in the group
        /// every switch of search mode runs HabilitarFiltro.
        /// </summary>
        private void rdbBuscarNombres_CheckedChanged(object sender, EventArgs e)
        {
          HabilitarFiltro();
        }

        /// <summary>
        /// Shows either the code box or the three name boxes and, in both branches, empties all
        /// four boxes, so switching mode or pressing Limpiar discards typed text.
        /// </summary>
        private void HabilitarFiltro()
        {
            if (rdbBuscarNombres.Checked)
            {
                lblCodigoPre.Visible = false; txtCodigoPre.Visible = false; txtCodigoPre.Text = "";
                lblPaterno.Visible = true; lblMaterno.Visible = true; lblNombre.Visible = true;
                txtMaterno.Visible = true; txtPaterno.Visible = true; txtNombres.Visible = true;
                txtMaterno.Text = ""; txtPaterno.Text = ""; txtNombres.Text = "";
            }
            else
            {
                lblCodigoPre.Visible = true;
                txtCodigoPre.Visible = true;
                txtCodigoPre.Text = "";
                lblPaterno.Visible = false; lblMaterno.Visible = false; lblNombre.Visible = false;
                txtMaterno.Visible = false; txtPaterno.Visible = false; txtNombres.Visible = false;
                txtMaterno.Text = ""; txtPaterno.Text = ""; txtNombres.Text = "";
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            BuscarPreinscripcion();
        }

        /// <summary>
        /// Everything is reset before validation, so a failed validation still leaves both grids
        /// empty and all three action buttons disabled.
        /// </summary>
        private void BuscarPreinscripcion()
        {

            btnNuevaPersona.Enabled = false; btnActDatos.Enabled = false; btnEvalTra.Enabled = false;
            // Cleared before the DataSource assignments below so the SelectionChanged they raise
            // does not try to read a CurrentRow that no longer exists.
            bGridRegLoad = false;
            dgvPersonaReguMov.DataSource = null;
            dgvCoicidenPersonasExtranjeras.DataSource = null;            
            if (!Validar()){ return; }

            if (rdbBuscarNombres.Checked)
            {
                BuscarPorNombre();

            }
            else
            {
                BuscarCodigoPre();
            }
        }

        private void BuscarCodigoPre()
        {
            List<ActualizacionDatosPDA> listaCitas = new List<ActualizacionDatosPDA>();
            
            ActualizacionDatosPDA filtro = new ActualizacionDatosPDA();
            // Sends filter type "01" with the trimmed, upper-cased code; the name fields are sent
            // too and are empty unless a save copied names into them.
            filtro.sTipo = "01";
            filtro.sCodCitaWeb = txtCodigoPre.Text.Trim().ToUpper();
            filtro.sNomBeneficiario = txtNombres.Text.ToUpper();
            filtro.sPriApeBeneficiario = txtPaterno.Text.ToUpper();
            filtro.sSegApeBeneficiario = txtMaterno.Text.ToUpper();
            // A non-empty result is bound with the designer columns only, and matches are then
            // searched for the first bound row, which becomes CurrentRow after binding.
            listaCitas = Globales.ServicioRemoto.ListadoPersonaRegularizacionPDA(filtro);
            if (listaCitas.Count > 0)
            {
                dgvPersonaReguMov.AutoGenerateColumns = false;
                dgvPersonaReguMov.DataSource = listaCitas;                
                // Called before the flag is raised, so this explicit call is the one match search
                // for the fresh list; later row changes go through SelectionChanged.
                BuscarCoincidencias();
                bGridRegLoad = true;
            }
            else
            {
                bGridRegLoad = false;
                dgvPersonaReguMov.Rows.Clear();
                dgvCoicidenPersonasExtranjeras.Rows.Clear();
                MessageBox.Show("No se encontraron coincidencias. El administrado no cuenta con una cita activa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BuscarPorNombre()
        {
            List<ActualizacionDatosPDA> listaCitas = new List<ActualizacionDatosPDA>();
            
            ActualizacionDatosPDA filtro = new ActualizacionDatosPDA();
            // Same flow as BuscarCodigoPre but with filter type "02"; the code box is empty here
            // because HabilitarFiltro cleared it, and names are upper-cased but not trimmed.
            filtro.sTipo = "02";
            filtro.sCodCitaWeb = txtCodigoPre.Text.Trim().ToUpper();
            filtro.sNomBeneficiario = txtNombres.Text.ToUpper();
            filtro.sPriApeBeneficiario = txtPaterno.Text.ToUpper();
            filtro.sSegApeBeneficiario = txtMaterno.Text.ToUpper();
            listaCitas = Globales.ServicioRemoto.ListadoPersonaRegularizacionPDA(filtro);
            if (listaCitas.Count > 0)
            {
                dgvPersonaReguMov.AutoGenerateColumns = false;
                dgvPersonaReguMov.DataSource = listaCitas;                
                BuscarCoincidencias();
                bGridRegLoad = true;
            }
            else
            {
                bGridRegLoad = false;
                dgvPersonaReguMov.Rows.Clear();
                dgvCoicidenPersonasExtranjeras.Rows.Clear();
                MessageBox.Show("No se encontraron coincidencias. El administrado no cuenta con una cita activa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Needs the upper grid bound with a current row. It fills the match grid for that row and
        /// decides which action buttons the user may press.
        /// </summary>
        private void BuscarCoincidencias()
        {
            // TramiteMasivo only warns; the match search below runs whatever it finds.
            TramiteMasivo();
            btnNuevaPersona.Enabled = false; btnActDatos.Enabled = false; btnEvalTra.Enabled = false;
            dgvCoicidenPersonasExtranjeras.DataSource = null;
            objPesonaPDASelec = (ActualizacionDatosPDA)dgvPersonaReguMov.CurrentRow.DataBoundItem;
            List<Persona> listaPersonas = new List<Persona>();
            // With no linked person id, candidates are looked up by paternal surname, nationality
            // taken from sIdPaisDocBeneficiario, birth date and sex; given names and maternal
            // surname are not part of this filter.
            if (objPesonaPDASelec.uIdPersona == null || objPesonaPDASelec.uIdPersona == Guid.Empty)
            {

                Persona filtro = new Persona();
                filtro.ApellidoPaterno = objPesonaPDASelec.sPriApeBeneficiario;
                filtro.IdPaisNacionalidad = objPesonaPDASelec.sIdPaisDocBeneficiario;
                filtro.FechaNacimiento = objPesonaPDASelec.dFecNacBeneficiario;
                filtro.Sexo = objPesonaPDASelec.sSexo;
 
                listaPersonas = Globales.ServicioRemoto.ListadoPersonaRegularizacion(filtro);
            }
            else
            {
                // With a linked id the person is read directly, giving a list of one, or an empty
                // list if the read returns null.
                Persona objPersona = Globales.ServicioRemoto.PersonaLeer(objPesonaPDASelec.uIdPersona.Value);
                if (objPersona != null)
                {
                    listaPersonas.Add(objPersona);
                }
            }

            if (listaPersonas != null)
            {
                // One or more candidates enable both Nueva Persona and Actualizar Datos; zero
                // shows a message and enables only Nueva Persona. If the service returned null,
                // the grid stays cleared and all buttons stay off.
                if (listaPersonas.Count > 1)
                {
                    btnNuevaPersona.Enabled = true;
                    btnActDatos.Enabled = true;
                }
                else if (listaPersonas.Count == 1)
                {
                    btnNuevaPersona.Enabled = true;
                    btnActDatos.Enabled = true;
                }
                else if (listaPersonas.Count == 0)
                {
                    MessageBox.Show(" No se encontraron coincidencias.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnNuevaPersona.Enabled = true;
                    btnActDatos.Enabled = false;
                }
                dgvCoicidenPersonasExtranjeras.AutoGenerateColumns = false;
                dgvCoicidenPersonasExtranjeras.DataSource = listaPersonas;
            }
        }

        private void btnBsqManual_Click(object sender, EventArgs e)
        {
            // Only available once a preinscription is loaded; on OK the chosen person is re-read
            // and becomes the single row of the match grid, replacing any earlier candidates.
            if (dgvPersonaReguMov != null && dgvPersonaReguMov.Rows.Count > 0)
            {
                FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(EstadosForm.Seleccionar);
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    Persona personaItem = Globales.ServicioRemoto.PersonaLeer(frm.Resultado.IdPersona);
                    if (personaItem != null)
                    {
                        btnNuevaPersona.Enabled = true; btnActDatos.Enabled = true;
                        List<Persona> listaPersonas = new List<Persona>();
                        listaPersonas.Add(personaItem);
                        dgvCoicidenPersonasExtranjeras.AutoGenerateColumns = false;
                        dgvCoicidenPersonasExtranjeras.DataSource = listaPersonas;
                    }
                }
            }
        }

        /// <summary>
        /// Name mode needs nombres and paterno (materno is optional); code mode needs the code.
        /// Only exact empty text fails, so a box holding spaces passes, and only the first missing
        /// field is reported.
        /// </summary>
        private bool Validar()
        {
            bool Result = true;
            if (rdbBuscarNombres.Checked)
            {
                if (txtNombres.Text.Equals("")) { MessageBox.Show("Los nombres se encuentra vacío.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error); Result = false; }
                else if (txtPaterno.Text.Equals("")) { MessageBox.Show("El apellido paterno se encuentra vacío.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error); Result = false; }
            }
            else if (txtCodigoPre.Text.Equals("")) { MessageBox.Show("El código se encuentra vacío.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error); Result = false; }

            return Result;
        }

        /// <summary>
        /// Turns the Seleccionar checkbox column into a single choice: clicking a checkbox in row r
        /// sets that cell to false in every other row. Header clicks have RowIndex -1 and are
        /// ignored.
        /// </summary>
        private void dgvCoicidenPersonasExtranjeras_CellContentClick(object sender, DataGridViewCellEventArgs e)
        { 
            DataGridView dgvGrilla =  (DataGridView)sender;
            if (dgvGrilla.Columns[e.ColumnIndex].Name == "chkSelCoincidencia" && dgvGrilla.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && e.RowIndex >= 0)
            {
                for (int i = 0; i < dgvCoicidenPersonasExtranjeras.Rows.Count; i++)
                {
                    if (e.RowIndex != i) { dgvCoicidenPersonasExtranjeras.Rows[i].Cells["chkSelCoincidencia"].Value = false; }
                }
            }
        }

        /// <summary>
        /// Re-runs the match search when the user moves to another preinscription row, but only
        /// after a search has finished loading.
        /// </summary>
        private void dgvPersonaReguMov_SelectionChanged(object sender, EventArgs e)
        {
            if (bGridRegLoad)
            {
                BuscarCoincidencias();
            }
        }

        /// <summary>
        /// Checks by sCodCitaWeb whether an audit record exists for the appointment and, if so,
        /// only shows an informational message.
        /// </summary>
        private void TramiteMasivo()
        {
            ActualizacionDatosPDA objPesona = (ActualizacionDatosPDA)dgvPersonaReguMov.CurrentRow.DataBoundItem;
            bool bExiste = Globales.ServicioRemoto.ExisteAudioriaRegistroCita(objPesona.sCodCitaWeb);
            if (bExiste)
            {
                MessageBox.Show("Se le informa que usted no debe generar trámite al administrado.\nEl administrado posee un trámite que se está procesando mediante generación masiva de forma automática.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region botones
        /// <summary>
        /// Requires the REGISTRAR_EXT permission. The person dialog opens in Agregar mode seeded
        /// with the current preinscription; a non-empty idPersonaGrabada means a person was saved.
        /// </summary>
        private void btnNuevaPersona_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_EXT", false, true))
            {
                if (dgvPersonaReguMov != null && dgvPersonaReguMov.Rows.Count > 0)
                {
                    objPesonaPDASelec = (ActualizacionDatosPDA)dgvPersonaReguMov.CurrentRow.DataBoundItem;
                    FrmExtranjero frm = new FrmExtranjero(objPesonaPDASelec, EstadosForm.Agregar);
                    frm.ShowDialog(this);
                    if (frm.idPersonaGrabada != Guid.Empty)
                    {
                        try
                        {
                            Persona objPersona = Globales.ServicioRemoto.PersonaLeer(frm.idPersonaGrabada);
                            //Actualizacion de documento de Identidad en la preinscripción
                            ActualizacionDatosPDA objPesonaPDAActu = new ActualizacionDatosPDA();
                            // The appointment id and procedure type identify the preinscription;
                            // person id and document type and number come from the freshly read
                            // saved person.
                            objPesonaPDAActu.nIdCitaVerifica = objPesonaPDASelec.nIdCitaVerifica;
                            objPesonaPDAActu.nIdTipoTramite = objPesonaPDASelec.nIdTipoTramite;
                            objPesonaPDAActu.uIdPersona = objPersona.IdPersona;
                            objPesonaPDAActu.sIdDocBeneficiario = objPersona.IdDocIdentidad;
                            objPesonaPDAActu.sNumDocBeneficiario = objPersona.NumDocIdentidad;
                            Globales.ServicioRemoto.ActualizarDocPersonaRegularizacionPDA(objPesonaPDAActu);
                            

                            // The saved names are copied into the search boxes and the search
                            // repeats, so in name mode it searches by the saved person's names; in
                            // code mode the code box is reused.
                            txtPaterno.Text = objPersona.ApellidoPaterno; txtMaterno.Text = objPersona.ApellidoMaterno; txtNombres.Text = objPersona.Nombre;
                            // BuscarPreinscripcion disables Evaluar Tramite, so it is re-enabled
                            // after the search; failures of the read, update or search go to
                            // SimException.LanzarError.
                            BuscarPreinscripcion(); MessageBox.Show("Se guardaron los datos correctamente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); btnEvalTra.Enabled = true; 
                        }
                        catch (Exception ex)
                        {
                            SimException.LanzarError(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires the match grid's CurrentRow to be the row whose Seleccionar cell is true; a
        /// checked row that is not current does not count.
        /// </summary>
        private void btnActDatos_Click(object sender, EventArgs e)
        {
            if (dgvPersonaReguMov.Rows.Count > 0 && dgvCoicidenPersonasExtranjeras.SelectedRows.Count > 0 && dgvCoicidenPersonasExtranjeras.CurrentRow.Cells["chkSelCoincidencia"].Value != null && (bool)dgvCoicidenPersonasExtranjeras.CurrentRow.Cells["chkSelCoincidencia"].Value)
            {
                Persona objPersona = (Persona)dgvCoicidenPersonasExtranjeras.CurrentRow.DataBoundItem;
                if (objPersona != null)
                {
                    objPesonaPDASelec = (ActualizacionDatosPDA)dgvPersonaReguMov.CurrentRow.DataBoundItem;
                    // Opens the person dialog in Modificar mode with both the preinscription and
                    // the chosen person, then writes the saved person back the same way as Nueva
                    // Persona, without a try/catch here.
                    FrmExtranjero frm = new FrmExtranjero(objPesonaPDASelec, objPersona, EstadosForm.Modificar);
                    frm.ShowDialog(this);
                    if (frm.idPersonaGrabada != Guid.Empty)
                    {
                        Persona objPersonaGrabada = Globales.ServicioRemoto.PersonaLeer(frm.idPersonaGrabada);
                        //Actualizacion de documento de Identidad en la preinscripción
                        ActualizacionDatosPDA objPesonaPDAActu = new ActualizacionDatosPDA();
                        objPesonaPDAActu.nIdCitaVerifica = objPesonaPDASelec.nIdCitaVerifica;
                        objPesonaPDAActu.nIdTipoTramite = objPesonaPDASelec.nIdTipoTramite;
                        objPesonaPDAActu.uIdPersona = objPersonaGrabada.IdPersona;
                        objPesonaPDAActu.sIdDocBeneficiario = objPersonaGrabada.IdDocIdentidad;
                        objPesonaPDAActu.sNumDocBeneficiario = objPersonaGrabada.NumDocIdentidad;
                        Globales.ServicioRemoto.ActualizarDocPersonaRegularizacionPDA(objPesonaPDAActu);

                        txtPaterno.Text = objPersonaGrabada.ApellidoPaterno; txtMaterno.Text = objPersonaGrabada.ApellidoMaterno; txtNombres.Text = objPersonaGrabada.Nombre;
                        BuscarPreinscripcion(); MessageBox.Show("Se actualizaron los datos correctamente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); btnEvalTra.Enabled = true; 

                    }
                }
            }
            else { MessageBox.Show("Seleccionar persona en las coincidencias encontradas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        /// <summary>
        /// Requires the EDITAR_REGULA_EXTR_INM permission and the same checked, current match row
        /// as Actualizar Datos.
        /// </summary>
        private void btnEvalTra_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_REGULA_EXTR_INM", false, true))
            {
                if (dgvPersonaReguMov.Rows.Count > 0 && dgvCoicidenPersonasExtranjeras.SelectedRows.Count > 0 && dgvCoicidenPersonasExtranjeras.CurrentRow.Cells["chkSelCoincidencia"].Value != null && (bool)dgvCoicidenPersonasExtranjeras.CurrentRow.Cells["chkSelCoincidencia"].Value)
                {


                    Persona objPersona = (Persona)dgvCoicidenPersonasExtranjeras.CurrentRow.DataBoundItem;
                    objPesonaPDASelec = (ActualizacionDatosPDA)dgvPersonaReguMov.CurrentRow.DataBoundItem;
                    bool vEsBeneficiarioAecid = this.EsBeneficiarioAECID(objPesonaPDASelec.sCodCitaWeb);
                    // Blocks only when all three hold, and && short-circuits the service calls:
                    // e.g. beneficiary true and ExpedienteTienePago true opens the dialog without
                    // calling ExisteSaldoBeneficiarioAECID; beneficiary true, pago false, saldo
                    // false shows the message and returns.
                    if (vEsBeneficiarioAecid && !this.ExpedienteTienePago(objPesonaPDASelec.sCodCitaWeb) && !this.ExisteSaldoBeneficiarioAECID(objPesonaPDASelec.sCodCitaWeb))
                    {
                        MessageBox.Show("No es posible generar el tramite debido a que se excede el Monto total Asignado para Beneficiarios AECID", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                    }
                    // Hands the chosen person id, appointment code, sIdDependenciaCitaEntrega and
                    // the beneficiary flag to the admission form, shown modally.
                    FrmExpedienteAdmisionInmR2 frmExpedienteAdmision = new FrmExpedienteAdmisionInmR2(objPersona.IdPersona, objPesonaPDASelec.sCodCitaWeb,objPesonaPDASelec.sIdDependenciaCitaEntrega , vEsBeneficiarioAecid);
                    frmExpedienteAdmision.ShowDialog(this);
                }
                else { MessageBox.Show("Seleccionar la persona en las coincidencias encontradas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
        }
        #endregion

        /// <summary>
        /// Keeps the current search mode but empties the boxes and resets grids, flag and buttons
        /// the same way as the start of BuscarPreinscripcion, without searching.
        /// </summary>
        private void btnLimpiarBsqAdm_Click(object sender, EventArgs e)
        {
            HabilitarFiltro();
            btnNuevaPersona.Enabled = false; btnActDatos.Enabled = false; btnEvalTra.Enabled = false;
            bGridRegLoad = false;
            dgvPersonaReguMov.DataSource = null;
            dgvCoicidenPersonasExtranjeras.DataSource = null;            
        }

        /// <summary>
        /// Any selection change in the match grid, including the one raised by rebinding, disables
        /// Evaluar Tramite, so it stays enabled only right after a save.
        /// </summary>
        private void dgvCoicidenPersonasExtranjeras_SelectionChanged(object sender, EventArgs e)
        {
            btnEvalTra.Enabled = false;
        }

        /// <summary>
        /// Handles clicks on the link column by opening the attached identity document bytes as a
        /// PDF.
        /// </summary>
        private void dgvPersonaReguMov_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvPersonaReguMov.Columns[e.ColumnIndex].Name == "xDocAdjunto")
            {
                // This local shadows the field of the same name, so viewing a document leaves
                // objPesonaPDASelec unchanged.
                ActualizacionDatosPDA objPesonaPDASelec = (ActualizacionDatosPDA)dgvPersonaReguMov.CurrentRow.DataBoundItem;
                if (objPesonaPDASelec.xDocAdjunto != null)
                {
                    string fileName = "";
                    bool vExcepcion = false;
                    try
                    {
                        // The file goes to the temp folder as DOC_IDENTIDAD_ plus the appointment
                        // code plus .pdf, so viewing the same row again overwrites the same file.
                        fileName = "DOC_IDENTIDAD_" + objPesonaPDASelec.sCodCitaWeb + ".pdf";
                        byte[] content = objPesonaPDASelec.xDocAdjunto;
                        string path = System.IO.Path.GetTempPath();
                        fileName = Path.Combine(path, fileName);
                        // vExcepcion is true only while the bytes are written, so the catch can
                        // tell a failed write from a failed Process.Start.
                        vExcepcion = true;
                        File.WriteAllBytes(fileName, content);
                        vExcepcion = false;
                        // Opens the file with whatever the shell associates with .pdf.
                        Process.Start(fileName);
                    }
                    catch (Exception)
                    {
                        // A failed write on a file that already exists is reported as the document
                        // being open; every other failure, including a failed Process.Start, is
                        // rethrown.
                        if (File.Exists(fileName) && vExcepcion != false)
                        {
                            MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else { throw; }
                    }
                }
                else
                {
                    MessageBox.Show("No tiene Documento de Identidad registrado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #region DatosAECID
        /// <summary>
        /// Asks the service with sTipo "03" for the appointment code; returns true only for a
        /// non-null result with bActivo set, and false on null, inactive or an exception passed to
        /// SimException.LanzarError.
        /// </summary>
        private bool EsBeneficiarioAECID(String sCodigo)
        {
            bool lIsBeneficiarioAECID = false;
            BeneficiarioAECID vBeneficiarioAECID = new BeneficiarioAECID();
            try
            {
                vBeneficiarioAECID.sCodCitaWeb = sCodigo;
                vBeneficiarioAECID.sTipo = "03";
                vBeneficiarioAECID = Globales.ServicioRemoto.ObtenerBeneficiarioAECID(vBeneficiarioAECID);
                if (vBeneficiarioAECID != null && vBeneficiarioAECID.bActivo)
                {
                    lIsBeneficiarioAECID = true;
                }
            }
            catch (Exception ex)
            {
                lIsBeneficiarioAECID = false;
                SimException.LanzarError(ex);
            }
            return lIsBeneficiarioAECID;
        }

        /// <summary>
        /// Same lookup as EsBeneficiarioAECID but with sTipo "06"; true only for a non-null, active
        /// result.
        /// </summary>
        private bool ExisteSaldoBeneficiarioAECID(String sCodigo)
        {
            bool lIsBeneficiarioAECID = false;
            BeneficiarioAECID vBeneficiarioAECID = new BeneficiarioAECID();
            try
            {
                vBeneficiarioAECID.sCodCitaWeb = sCodigo;
                vBeneficiarioAECID.sTipo = "06";
                vBeneficiarioAECID = Globales.ServicioRemoto.ObtenerBeneficiarioAECID(vBeneficiarioAECID);
                if (vBeneficiarioAECID != null && vBeneficiarioAECID.bActivo)
                {
                    lIsBeneficiarioAECID = true;
                }
            }
            catch (Exception ex)
            {
                lIsBeneficiarioAECID = false;
                SimException.LanzarError(ex);
            }
            return lIsBeneficiarioAECID;
        }

        /// <summary>
        /// Returns true when the appointment's requisite list contains an entry whose nIdRequisito
        /// is 347; an empty list, no such entry or an exception gives false.
        /// </summary>
        private bool ExpedienteTienePago(String sCodigo)
        {
            bool lIsBeneficiarioAECID = false;
            List<CitaRequisitoRegExt> vListaCitaRequisitoRegExt = new List<CitaRequisitoRegExt>();
            CitaRequisitoRegExt vCitaRequisitoRegExt = new CitaRequisitoRegExt();
            try
            {
                vListaCitaRequisitoRegExt = Globales.ServicioRemoto.ListaRequisitosCitaRegExt(sCodigo);
                if (vListaCitaRequisitoRegExt.Count > 0)
                {
                    // Find returns the first matching entry or null, so duplicates of that
                    // requisite make no difference.
                    vCitaRequisitoRegExt = vListaCitaRequisitoRegExt.Find(x => x.nIdRequisito == 347);
                    if (vCitaRequisitoRegExt != null)
                    {
                        lIsBeneficiarioAECID = true;
                    }
                }
            }
            catch (Exception ex)
            {
                lIsBeneficiarioAECID = false;
                SimException.LanzarError(ex);
            }
            return lIsBeneficiarioAECID;
        }
        #endregion

    }
}
