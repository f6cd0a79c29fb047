/*
 * Drives a search-and-match screen: the operator looks up pre-registration records by code or by
 * surnames and name, and each selected record is matched against existing persons before a
 * procedure can be started. ConsultaPersona fills the upper grid (DgBeneficiario) from the remote
 * service, and each later change of its selected row makes BuscarCoincidencias fill the lower grid
 * (DgCoincidencias) with candidates: either the person already linked to the record, or a search
 * by surname, nationality, birth date and sex. From there the operator creates or edits a person
 * through FrmExtranjero, which links the person to the record and re-runs the search, or checks
 * one candidate and opens the procedure form through EvaluarTramite. The bGridRegLoad flag and the
 * Enabled state of the four bottom buttons are the shared state that keeps these steps in order.
 * Limpiar returns the screen to its starting state on load, on a change of search mode and on
 * request.
 */
#region Referencias
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using Torbeto.Sim.Negocio.Comun;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmListadoIniciaPTP : Form
    {
        #region "Variables locales"
        /// <summary>
        /// Gate for DgBeneficiario_SelectionChanged: while false, selection changes caused by
        /// binding or clearing the upper grid do not start a match search. ConsultaPersona sets it
        /// false before binding and true after its own explicit BuscarCoincidencias call, so only
        /// selections made after that re-run the search.
        /// </summary>
        private bool bGridRegLoad;
        #endregion
        #region "Constructores"

        public FrmListadoIniciaPTP()
        {
            InitializeComponent();
        }

        #endregion
        #region "Eventos"
        private void BtnLimpia_Click(object sender, EventArgs e)
        {
            Limpiar();
        }

        /// <summary>
        /// Switching the search mode raises CheckedChanged on both radio buttons, so Limpiar runs
        /// twice; each run reads the current Checked state, and the last one leaves only the boxes
        /// of the new mode editable.
        /// </summary>
        private void RdCodigo_CheckedChanged(object sender, EventArgs e)
        {
            Limpiar();
        }

        private void RdNombres_CheckedChanged(object sender, EventArgs e)
        {
            Limpiar();
        }

        /// <summary>
        /// Enter moves focus through the name boxes in search order (paterno, materno, nombre) and
        /// then to Buscar; it never starts the search itself.
        /// </summary>
        private void TxtPaterno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.TxtMaterno.Focus();
            }
        }

        private void TxtMaterno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.TxtNombre.Focus();
            }
        }

        private void TxtNombre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.BtnBuscar.Focus();
            }
        }

        /// <summary>
        /// In code mode Enter jumps straight from the code box to Buscar.
        /// </summary>
        private void TxtCodigoPre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.BtnBuscar.Focus();
            }
        }

        private void BtnNuevaPersona_Click(object sender, EventArgs e)
        {
            NuevaPersona();
        }

        /// <summary>
        /// A search from the button passes true; the refreshes after saving a person or closing the
        /// procedure form pass false.
        /// </summary>
        private void BtnBuscar_Click(object sender, EventArgs e)
        {
            ConsultaPersona(true);
        }

        /// <summary>
        /// Load runs Limpiar so the read-only state and focus of the boxes match the radio button
        /// checked in the designer, Código.
        /// </summary>
        private void FrmListadoIniciaPTP_Load(object sender, EventArgs e)
        {
            Limpiar();
        }

        private void BtnBusquedaManual_Click(object sender, EventArgs e)
        {
            BusquedaManual();
        }

        private void BtnEvaluarTramite_Click(object sender, EventArgs e)
        {
            EvaluarTramite();
        }

        /// <summary>
        /// Makes the Seleccionar column a single choice: a content click on it first clears the
        /// check of every other row, then the block below toggles the clicked row. Example: with
        /// rows 0 and 2 checked, clicking row 1 sets rows 0 and 2 to false and row 1 to true;
        /// clicking row 1 again leaves no row checked.
        /// </summary>
        private void DgCoincidencias_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.DgCoincidencias.RowCount > 0)
            {
                DataGridView dataGridView = (DataGridView)sender;

                if (dataGridView.Columns[e.ColumnIndex].Name == "ColSelecciona")
                {
                    if (dataGridView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    {
                        // A click on the column header arrives with RowIndex -1 and leaves all
                        // checks untouched.
                        if (e.RowIndex >= 0)
                        {
                            for (int i = 0; i < this.DgCoincidencias.Rows.Count; i++)
                            {
                                if (e.RowIndex != i)
                                {
                                    this.DgCoincidencias.Rows[i].Cells["ColSelecciona"].Value = false;
                                }
                            }
                        }
                    }
                }

                // ColSelecciona is read-only, so the grid never flips the check box by itself;
                // this block does it, only for a content click on that column of a data row. A
                // check cell starts out null and is treated as false before it is negated.
                if (e.RowIndex >= 0 && dataGridView.Columns[e.ColumnIndex].Name == "ColSelecciona")
                {
                    if (this.DgCoincidencias.Rows[e.RowIndex].Cells["ColSelecciona"].Value == null)
                    {
                        this.DgCoincidencias.Rows[e.RowIndex].Cells["ColSelecciona"].Value = false;
                    }

                    this.DgCoincidencias.Rows[e.RowIndex].Cells["ColSelecciona"].Value = !((bool)this.DgCoincidencias.Rows[e.RowIndex].Cells["ColSelecciona"].Value);
                }
            }
        }

        /// <summary>
        /// Any move in the candidate grid, including the one raised by rebinding it, turns Evaluar
        /// Trámite off; code that wants the button on must enable it after the rebind, as
        /// NuevaPersona and ActualizaDatos do at their end.
        /// </summary>
        private void DgCoincidencias_SelectionChanged(object sender, EventArgs e)
        {
            this.BtnEvaluarTramite.Enabled = false;
        }

        private void DgBeneficiario_SelectionChanged(object sender, EventArgs e)
        {
            // Only selection changes made after a completed search reach BuscarCoincidencias;
            // while the grid is being bound the flag is false.
            if (bGridRegLoad == true)
            {
                BuscarCoincidencias();
            }
        }

        /// <summary>
        /// Both link columns act on the grid's current row; the code cell is read on every content
        /// click, before the column name is checked.
        /// </summary>
        private void DgBeneficiario_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.DgBeneficiario.RowCount > 0)
            {
                string sCodigo = (string)this.DgBeneficiario.Rows[this.DgBeneficiario.CurrentRow.Index].Cells["sCodigo"].Value;
                if (this.DgBeneficiario.Columns[e.ColumnIndex].Name == "ColVisualizar")
                {
                    ConsultaArchivoCita(sCodigo);
                }
                else if (this.DgBeneficiario.Columns[e.ColumnIndex].Name == "ColVisualizaFicha")
                {
                    // The cell value is unboxed straight to int, so the bound property has to be
                    // an int.
                    int nIdInfoComplementariaPTP = (int)this.DgBeneficiario.Rows[this.DgBeneficiario.CurrentRow.Index].Cells["nIdInfoComplementariaPTP"].Value;
                    LlamaFormularioPreInscripcion(nIdInfoComplementariaPTP);
                }
            }
        }
        #endregion
        #region "Metodos"
        /// <summary>
        /// Resets the screen for the mode currently checked: all four boxes are emptied, only the
        /// boxes of the active mode stay editable and get focus, the bottom buttons are disabled,
        /// both grids are unbound, and bGridRegLoad is cleared first so the unbinding does not
        /// start a match search.
        /// </summary>
        private void Limpiar()
        {
            if (this.RdCodigo.Checked)
            {
                this.TxtCodigoPre.Clear();
                this.TxtPaterno.Clear();
                this.TxtMaterno.Clear();
                this.TxtNombre.Clear();

                this.TxtCodigoPre.ReadOnly = false;
                this.TxtPaterno.ReadOnly = true;
                this.TxtMaterno.ReadOnly = true;
                this.TxtNombre.ReadOnly = true;
                this.TxtCodigoPre.Focus();
            }
            else
            {
                this.TxtCodigoPre.Clear();
                this.TxtPaterno.Clear();
                this.TxtMaterno.Clear();
                this.TxtNombre.Clear();

                this.TxtCodigoPre.ReadOnly = true;
                this.TxtPaterno.ReadOnly = false;
                this.TxtMaterno.ReadOnly = false;
                this.TxtNombre.ReadOnly = false;
                this.TxtPaterno.Focus();
            }
            this.BtnNuevaPersona.Enabled = false;
            this.BtnActualizaDatos.Enabled = false;
            this.BtnEvaluarTramite.Enabled = false;
            this.bGridRegLoad = false;
            this.DgBeneficiario.DataSource = null;
            this.DgCoincidencias.DataSource = null;
            // Keeps the check box column read-only so its value changes only through
            // DgCoincidencias_CellContentClick.
            this.DgCoincidencias.Columns["ColSelecciona"].ReadOnly = true;
        }

        /// <summary>
        /// Registers the selected pre-registration record as a new person: it needs rows in the
        /// upper grid and the REGISTRAR_EXT permission, refuses a record that already has a
        /// procedure number, opens FrmExtranjero in Agregar mode prefilled from the record, and on
        /// save links the record to the stored person.
        /// </summary>
        private void NuevaPersona()
        {
            try
            {
                if (this.DgBeneficiario.RowCount > 0 && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_EXT"))
                {
                    if (this.DgBeneficiario.RowCount > 0)
                    {
                        InformacionComplementaria datos = new InformacionComplementaria();
                        int nIdInfoComplementariaPTP = (int)this.DgBeneficiario.Rows[this.DgBeneficiario.CurrentRow.Index].Cells["nIdInfoComplementariaPTP"].Value;
                        string sNumeroTramite = (string)this.DgBeneficiario.Rows[this.DgBeneficiario.CurrentRow.Index].Cells["sNumeroTramite"].Value;


                        // A procedure number that is null or empty means no procedure yet; any
                        // other value stops here with a message.
                        if (sNumeroTramite != null && sNumeroTramite != "")
                        {
                            MessageBox.Show("La persona seleccionada ya cuenta con trámite generado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        datos = InformacionComplementariaPersona(nIdInfoComplementariaPTP);
                        // A null record from the service leaves the screen unchanged.
                        if (datos != null)
                        {
                            FrmExtranjero formulario = new FrmExtranjero(datos, EstadosForm.Agregar);
                            formulario.ShowDialog(this);
                            // FrmExtranjero reports a saved person through idPersonaGrabada;
                            // Guid.Empty means the dialog closed without saving, so nothing is
                            // linked or refreshed.
                            if (formulario.idPersonaGrabada != Guid.Empty)
                            {
                                Guid idPersona = formulario.idPersonaGrabada;
                                Persona persona = Globales.ServicioRemoto.PersonaLeer(formulario.idPersonaGrabada);
                                // Stores the saved person's id and identity document on the
                                // record, identified by the record id and its code.
                                Globales.ServicioRemoto.InformacionComplementariaPTPActualizaPersona(nIdInfoComplementariaPTP, persona.IdPersona, persona.IdDocIdentidad, persona.NumDocIdentidad, datos.sCodigo);

                                // The saved names go into the boxes before the refresh: in Nombres
                                // mode the following search runs on them, while in Código mode
                                // ValidaContenido clears them again and the search uses the code
                                // still in TxtCodigoPre.
                                this.TxtPaterno.Text = persona.ApellidoPaterno;
                                this.TxtMaterno.Text = persona.ApellidoMaterno;
                                this.TxtNombre.Text = persona.Nombre;
                                ConsultaPersona(false);
                                MessageBox.Show("Se guardaron los datos correctamente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Enabled last because the rebinding inside ConsultaPersona raises
                                // DgCoincidencias_SelectionChanged, which turns the button off.
                                this.BtnEvaluarTramite.Enabled = true;
                            }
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
        /// Checks that the active mode has its required input and, on success, empties the boxes of
        /// the other mode so the search receives only one set of criteria. Código needs a non-blank
        /// code; Nombres needs paternal surname and name, while the maternal surname may stay
        /// empty. Example: in Nombres mode with paterno and nombre filled, the code box is emptied
        /// and the filter receives an empty code.
        /// </summary>
        private bool ValidaContenido()
        {
            bool bValida = true;

            if (RdCodigo.Checked)
            {
                if (this.TxtCodigoPre.Text.Trim() == "")
                {
                    MessageBox.Show("Código Incompleto", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.TxtCodigoPre.Focus();
                    return false;
                }
            }
            else if (RdNombres.Checked)
            {
                if (this.TxtPaterno.Text.Trim() == "" || this.TxtNombre.Text.Trim() == "")
                {
                    MessageBox.Show("Apellidos o Nombres Incompletos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.TxtPaterno.Focus();
                    return false;
                }
            }

            if (RdCodigo.Checked)
            {
                this.TxtPaterno.Clear();
                this.TxtMaterno.Clear();
                this.TxtNombre.Clear();
            }
            else
            {
                this.TxtCodigoPre.Clear();
            }
               
            // Every failure returns early, so reaching this line always yields true.
            return bValida;
        }

        /// <summary>
        /// Runs the pre-registration search and rebinds the upper grid; the filter always receives
        /// all four trimmed values, one set of which ValidaContenido has just emptied.
        /// </summary>
        private void ConsultaPersona(bool bValidaCodigoUtilizado)
        {
            try
            {
                if (!ValidaContenido())
                {
                    return;
                }

                List<InformacionComplementaria> lstResultado = new List<InformacionComplementaria>();

                string codigo = this.TxtCodigoPre.Text.Trim();
                string paterno = this.TxtPaterno.Text.Trim();
                string materno = this.TxtMaterno.Text.Trim();
                string nombre = this.TxtNombre.Text.Trim();
                // With column generation off, only the designer columns appear, each filled from
                // the property named in its DataPropertyName.
                this.DgBeneficiario.AutoGenerateColumns = false;
                lstResultado = Globales.ServicioRemoto.InformacionComplementariaPTPFiltrarPorCodigoNombres(codigo, paterno, materno, nombre);
                if (lstResultado.Count > 0)
                {
                    // Binding selects the first row and raises SelectionChanged; with the flag
                    // false that event does nothing, BuscarCoincidencias runs once here for the
                    // first row, and only then are later selections allowed to search.
                    bGridRegLoad = false;
                    this.DgBeneficiario.DataSource = lstResultado;
                    BuscarCoincidencias();
                    bGridRegLoad = true;
                }
                else
                {
                    // An empty result also unbinds the candidate grid, so no candidates from an
                    // earlier search stay on screen.
                    bGridRegLoad = false;
                    this.DgBeneficiario.DataSource = null;
                    this.DgCoincidencias.DataSource = null;

                    MessageBox.Show("No se encontraron coincidencias.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Fetches the pre-registration record by its id. If the service call throws, the error
        /// goes to SimException.LanzarError and, when that returns, the caller gets the blank
        /// instance created below instead of null.
        /// </summary>
        private InformacionComplementaria InformacionComplementariaPersona(int nIdCodigo)
        {
            InformacionComplementaria datos = new InformacionComplementaria();

            try
            {
                datos = Globales.ServicioRemoto.InformacionComplementariaPTPBuscaPorIdCodigo(nIdCodigo);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return datos;
        }

        /// <summary>
        /// Lets the operator pick an existing person by hand: it needs rows in the upper grid and
        /// the CONSULTA PERSONAS permission, and the person chosen in FrmExtranjeroBuscar replaces
        /// the whole candidate grid as its only row.
        /// </summary>
        private void BusquedaManual()
        {
            try
            {
                if (this.DgBeneficiario.RowCount > 0 && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSULTA PERSONAS"))
                {
                    FrmExtranjeroBuscar frmExtranjeroBuscar = new FrmExtranjeroBuscar(EstadosForm.Explorar);
                    frmExtranjeroBuscar.ShowDialog();

                    // Only an OK result is used; any other close leaves the candidate grid as it
                    // was.
                    if (frmExtranjeroBuscar.DialogResult == DialogResult.OK)
                    {
                        Persona persona = Globales.ServicioRemoto.PersonaLeer(frmExtranjeroBuscar.Resultado.IdPersona);

                        if (persona != null)
                        {
                            // Both edit buttons are enabled as in the one-candidate case of
                            // BuscarCoincidencias; Evaluar Trámite is enabled only after
                            // NuevaPersona or ActualizaDatos save a person.
                            BtnNuevaPersona.Enabled = true;
                            BtnActualizaDatos.Enabled = true;
                            List<Persona> lstPersona = new List<Persona>();
                            lstPersona.Add(persona);

                            this.DgCoincidencias.AutoGenerateColumns = false;
                            this.DgCoincidencias.DataSource = lstPersona;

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
        /// Starts the procedure for the selected record and the checked candidate. It needs the
        /// EDITAR_REGULA_EXTR_INM permission, rows in both grids and a checked Seleccionar cell on
        /// the current candidate row; a candidate checked and then moved away from does not count,
        /// and an unchecked or never-clicked current row ends the method without a message.
        /// </summary>
        private void EvaluarTramite()
        {
            try
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_REGULA_EXTR_INM"))
                {
                    if (this.DgBeneficiario.RowCount > 0 && this.DgCoincidencias.RowCount > 0)
                    {
                        if (this.DgCoincidencias.CurrentRow.Cells["ColSelecciona"].Value != null)
                        {
                            if ((bool)this.DgCoincidencias.CurrentRow.Cells["ColSelecciona"].Value == true)
                            {
                                string sCodigoCitaTramite = (string)this.DgBeneficiario.CurrentRow.Cells["sCodigo"].Value;
                                string sNumeroTramite = (string)this.DgBeneficiario.CurrentRow.Cells["sNumeroTramite"].Value;
                                int nIdInfoComplementariaPTP = (int)this.DgBeneficiario.CurrentRow.Cells["nIdInfoComplementariaPTP"].Value;
                                int nIdCita = (int)this.DgBeneficiario.CurrentRow.Cells["nIdCita"].Value;

                                // A record that already has a procedure number is refused, the
                                // same rule BuscarCoincidencias applies.
                                if (sNumeroTramite == null || sNumeroTramite == "")
                                {
                                    bool bEsBeneficiarioAECID = EsBeneficiarioAECID(sCodigoCitaTramite);

                                    // The balance check runs only for an active AECID beneficiary
                                    // whose appointment lacks the payment requirement; the &&
                                    // keeps ExpedienteTienePago from being called for anyone else.
                                    // Example: beneficiary true, payment false, balance false
                                    // gives the message and no form; beneficiary true and payment
                                    // true skips the balance check and opens the form.
                                    if (bEsBeneficiarioAECID == true && ExpedienteTienePago(sCodigoCitaTramite) == false)
                                    {
                                        if (ExisteSaldoBeneficiarioAECID(sCodigoCitaTramite) == false)
                                        {
                                            MessageBox.Show("No es posible generar el tramite debido a que se excede el Monto total Asignado para Beneficiarios AECID", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }
                                    }

                                    // The person id comes from the checked candidate; the code,
                                    // delivery office, record id and appointment id come from the
                                    // selected upper row, and all are passed with the AECID result
                                    // to the procedure form.
                                    Guid idPersona = (Guid)this.DgCoincidencias.CurrentRow.Cells["uIdPersona"].Value;
                                    string sIdDependenciaEntrega = (string)this.DgBeneficiario.CurrentRow.Cells["sIdDependenciaEntrega"].Value;
                                    FrmExpedienteAdmisionInmR2 formularioExpedientes = new FrmExpedienteAdmisionInmR2(idPersona, sCodigoCitaTramite, sIdDependenciaEntrega, bEsBeneficiarioAECID, true, nIdInfoComplementariaPTP, nIdCita);

                                    formularioExpedientes.ShowDialog(this);
                                    // Refreshes the upper grid once the form closes, whatever
                                    // happened in it, so a newly generated procedure number
                                    // appears on the record.
                                    ConsultaPersona(false);
                                }
                                else
                                {
                                    MessageBox.Show("No es posible generar el tramite debido a que el código de cita ya se encuentra usado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Shown only when one of the grids is empty; the unchecked cases above
                        // return silently.
                        MessageBox.Show("Seleccionar la persona en las coincidencias encontradas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Asks the service for the AECID beneficiary entry of an appointment code with query kind
        /// "03"; the result is true only when an entry comes back and is active. A failed call is
        /// reported and counts as false.
        /// </summary>
        private bool EsBeneficiarioAECID(string sCodigo)
        {
            bool bEsBeneficiarioAECID = false;

            BeneficiarioAECID beneficiario = new BeneficiarioAECID();
            try
            {
                beneficiario.sCodCitaWeb = sCodigo;
                beneficiario.sTipo = "03";
                beneficiario = Globales.ServicioRemoto.ObtenerBeneficiarioAECID(beneficiario);
                if (beneficiario != null && beneficiario.bActivo == true)
                {
                    bEsBeneficiarioAECID = true;
                }
            }
            catch (Exception ex)
            {
                bEsBeneficiarioAECID = false;
                SimException.LanzarError(ex);
            }

            return bEsBeneficiarioAECID;
        }

        /// <summary>
        /// Same service call as EsBeneficiarioAECID but with query kind "06"; EvaluarTramite reads
        /// true as remaining balance and false as the assigned total being exceeded. A failed call
        /// is reported and counts as false, which blocks the procedure.
        /// </summary>
        private bool ExisteSaldoBeneficiarioAECID(string sCodigo)
        {
            bool bEsBeneficiarioAECID = false;

            BeneficiarioAECID beneficiario = new BeneficiarioAECID();
            try
            {
                beneficiario.sCodCitaWeb = sCodigo;
                beneficiario.sTipo = "06";
                beneficiario = Globales.ServicioRemoto.ObtenerBeneficiarioAECID(beneficiario);

                if (beneficiario != null && beneficiario.bActivo == true)
                {
                    bEsBeneficiarioAECID = true;
                }
            }
            catch (Exception ex)
            {
                bEsBeneficiarioAECID = false;
                SimException.LanzarError(ex);
            }

            return bEsBeneficiarioAECID;
        }

        /// <summary>
        /// True when the appointment's requirement list contains an entry with requirement id 347;
        /// an empty list or a failed call gives false, which in EvaluarTramite leads on to the
        /// balance check.
        /// </summary>
        private bool ExpedienteTienePago(string sCodigo)
        {
            bool bEsPago = false;

            List<CitaRequisitoRegExt> lstRequisito = new List<CitaRequisitoRegExt>();
            CitaRequisitoRegExt requisitoRegular = new CitaRequisitoRegExt();

            try
            {
                lstRequisito = Globales.ServicioRemoto.ListaRequisitosCitaRegExt(sCodigo);
                if (lstRequisito.Count > 0)
                {
                    requisitoRegular = lstRequisito.Find(x => x.nIdRequisito == 347);
                    if (requisitoRegular != null)
                    {
                        bEsPago = true;
                    }
                }
            }
            catch (Exception ex)
            {
                bEsPago = false;
                SimException.LanzarError(ex);
            }

            return bEsPago;
        }

        private void BtnActualizaDatos_Click(object sender, EventArgs e)
        {
            ActualizaDatos();
        }

        /// <summary>
        /// Edits the checked candidate person with the pre-registration record alongside, then
        /// relinks the record to the saved person. It needs rows in both grids and a checked
        /// current candidate; an unchecked cell shows a message, a never-clicked cell returns
        /// silently.
        /// </summary>
        private void ActualizaDatos()
        {
            try
            {
                if (this.DgBeneficiario.RowCount > 0 && this.DgCoincidencias.RowCount > 0)
                {
                    if (this.DgCoincidencias.CurrentRow.Cells["ColSelecciona"].Value != null)
                    {
                        if ((bool)this.DgCoincidencias.CurrentRow.Cells["ColSelecciona"].Value == true)
                        {
                            Guid idPersona = (Guid)this.DgCoincidencias.CurrentRow.Cells["uIdPersona"].Value;

                            Persona datos = new Persona();
                            datos = Globales.ServicioRemoto.PersonaLeer(idPersona);

                            if (datos != null)
                            {
                                InformacionComplementaria datosPersona = new InformacionComplementaria();
                                int nIdInfoComplementariaPTP = (int)this.DgBeneficiario.Rows[this.DgBeneficiario.CurrentRow.Index].Cells["nIdInfoComplementariaPTP"].Value;
                                // The record is loaded by the id of the selected upper row so
                                // FrmExtranjero in Modificar mode receives both the record and the
                                // stored person.
                                datosPersona = InformacionComplementariaPersona(nIdInfoComplementariaPTP);

                                FrmExtranjero formulario = new FrmExtranjero(datosPersona, datos, EstadosForm.Modificar);
                                formulario.ShowDialog(this);
                                if (formulario.idPersonaGrabada != Guid.Empty)
                                {
                                    Persona persona = Globales.ServicioRemoto.PersonaLeer(formulario.idPersonaGrabada);

                                    Globales.ServicioRemoto.InformacionComplementariaPTPActualizaPersona(nIdInfoComplementariaPTP, persona.IdPersona, persona.IdDocIdentidad, persona.NumDocIdentidad, datosPersona.sCodigo);
                                    this.TxtPaterno.Text = persona.ApellidoPaterno;
                                    this.TxtMaterno.Text = persona.ApellidoMaterno;
                                    this.TxtNombre.Text = persona.Nombre;
                                    ConsultaPersona(false);
                                    BuscarCoincidencias();
                                    MessageBox.Show("Se actualizaron los datos correctamente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // Enabled only after both refreshes, since each rebinding of
                                    // the candidate grid turns it off through
                                    // DgCoincidencias_SelectionChanged.
                                    this.BtnEvaluarTramite.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Seleccionar persona en las coincidencias encontradas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Warns when the service reports an audit entry for the appointment code of the current
        /// row; it only informs and never stops the match that follows.
        /// </summary>
        private void TramiteMasivo()
        {
            if (this.DgBeneficiario.RowCount > 0)
            {
                string sCodigo = (string)this.DgBeneficiario.CurrentRow.Cells["sCodigo"].Value;
                bool bTramiteMasivo = Globales.ServicioRemoto.ExisteAudioriaRegistroCita(sCodigo);
                if (bTramiteMasivo == true)
                {
                    MessageBox.Show("Se le informa que usted no debe generar trámite al administrado.\nEl administrado posee un trámite que se está procesando mediante generación masiva de forma automática.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Fills the candidate grid for the current upper row. The bottom buttons are turned off
        /// and the grid unbound first, so a rejected record never leaves stale candidates or
        /// enabled actions behind. A record with no linked person is searched by paternal surname,
        /// nationality, birth date and sex; a linked person is read directly and becomes the only
        /// candidate.
        /// </summary>
        private void BuscarCoincidencias()
        {
            try
            {
                if (this.DgBeneficiario.RowCount > 0)
                {
                    TramiteMasivo();
                    this.BtnNuevaPersona.Enabled = false;
                    this.BtnActualizaDatos.Enabled = false;
                    this.BtnEvaluarTramite.Enabled = false;
                    this.DgCoincidencias.DataSource = null;

                    List<Persona> lstCoincidencias = new List<Persona>();
                    // Guid.Empty marks a record not yet linked to a person; NuevaPersona and
                    // ActualizaDatos set this link through
                    // InformacionComplementariaPTPActualizaPersona.
                    Guid IdPersona = (Guid)this.DgBeneficiario.CurrentRow.Cells["BenuIdPersona"].Value;
                    string sNumeroTramite = (string)this.DgBeneficiario.CurrentRow.Cells["sNumeroTramite"].Value;

                    if (sNumeroTramite == null || sNumeroTramite == "")
                    {
                        if (IdPersona == Guid.Empty)
                        {
                            Persona persona = new Persona();
                            // These casts need the cells filled; the birth date cell in particular
                            // must hold a DateTime, since a null cannot be unboxed to it.
                            persona.ApellidoPaterno = (string)this.DgBeneficiario.CurrentRow.Cells["ColPaterno"].Value;
                            persona.IdPaisNacionalidad = (string)this.DgBeneficiario.CurrentRow.Cells["ColNacionalidad"].Value;
                            persona.FechaNacimiento = (DateTime)this.DgBeneficiario.CurrentRow.Cells["ColNacimiento"].Value;
                            persona.Sexo = (string)this.DgBeneficiario.CurrentRow.Cells["ColSexo"].Value;
                            lstCoincidencias = Globales.ServicioRemoto.ListadoPersonaRegularizacion(persona);
                        }
                        else if (IdPersona != Guid.Empty)
                        {
                            if (sNumeroTramite == null || sNumeroTramite == "")
                            {
                                Persona persona = Globales.ServicioRemoto.PersonaLeer(IdPersona);
                                if (persona != null)
                                {
                                    lstCoincidencias.Add(persona);
                                }
                            }
                            else
                            {
                                MessageBox.Show("La Persona a Consultar ya tiene un trámite generado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.bGridRegLoad = false;
                                return;
                            }
                        }

                        // Any non-null list is bound, including an empty one. One or more
                        // candidates enable both Nueva Persona and Actualizar Datos; none shows a
                        // message and leaves only Nueva Persona enabled.
                        if (lstCoincidencias != null)
                        {
                            if (lstCoincidencias.Count > 1)
                            {
                                BtnNuevaPersona.Enabled = true;
                                BtnActualizaDatos.Enabled = true;
                            }
                            else if (lstCoincidencias.Count == 1)
                            {
                                BtnNuevaPersona.Enabled = true;
                                BtnActualizaDatos.Enabled = true;
                            }
                            else if (lstCoincidencias.Count == 0)
                            {
                                MessageBox.Show(" No se encontraron coincidencias.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                BtnNuevaPersona.Enabled = true;
                                BtnActualizaDatos.Enabled = false;
                            }

                            this.DgCoincidencias.AutoGenerateColumns = false;
                            this.DgCoincidencias.DataSource = lstCoincidencias;
                        }
                    }
                    else
                    {
                        // A record that already has a procedure number gets no candidates.
                        // Clearing the flag stops later selection changes from searching until the
                        // next ConsultaPersona; when this runs inside ConsultaPersona, that method
                        // sets the flag true again right after it returns.
                        MessageBox.Show("La Persona a Consultar ya tiene un trámite generado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.bGridRegLoad = false;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Downloads the identity document PDF for an appointment code into the user's temp folder
        /// as Doc_Identidad_ followed by the code and .pdf, and opens it with the program
        /// associated with that file type. Every call for the same code writes to the same file.
        /// </summary>
        private void ConsultaArchivoCita(string sCodigo)
        {
            string sFilePath = "Doc_Identidad_" + sCodigo + ".pdf";
            bool bDescargado = false;

            try
            {

                byte[] bytes = Globales.ServicioRemoto.InformacionComplementariaPTPObtenerDocumentoPDF(sCodigo);
                if (bytes != null)
                {
                    //Save the PDF to a local temp directory
                    string sTempDir = Path.GetTempPath();
                    sFilePath = Path.Combine(sTempDir, sFilePath);
                    // bDescargado is true only while the file is being written, which lets the
                    // catch block tell a failed write from any other error.
                    bDescargado = true;
                    System.IO.File.WriteAllBytes(sFilePath, bytes);
                    bDescargado = false;

                    //launch the pdf in the default viewer
                    Process.Start(sFilePath);
                }
                else
                {
                    MessageBox.Show("No se encuentra Documento adjunto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // A failed write to a file that already exists is treated as the file being held
                // open by a viewer from an earlier click, and the operator is told so; every other
                // error is reported normally.
                if (File.Exists(sFilePath) && bDescargado != false)
                {
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Builds the pre-registration form report for a record id and shows it in a preview with
        /// page navigation and printing, without search or export. Nothing is shown when the
        /// service returns no record or one whose id is not positive.
        /// </summary>
        private byte[] LlamaFormularioPreInscripcion(int nIdCodigo)
        {
            byte[] bytes = null;

            try
            {
                RptInformacionAdicionalPTP rptDocumento = new RptInformacionAdicionalPTP();
                InformacionComplementaria oInformacionPTP = new InformacionComplementaria();
                oInformacionPTP = Globales.ServicioRemoto.InformacionComplementariaPTPBuscaPorIdCodigoDatosFormulario(nIdCodigo);

                List<Parametro> lstParametro = new List<Parametro>();
                if (oInformacionPTP != null && oInformacionPTP.nIdInfoComplementariaPTP > 0)
                {
                    rptDocumento.SetParameterValue("sPaterno", oInformacionPTP.sPaterno);
                    rptDocumento.SetParameterValue("sMaterno", oInformacionPTP.sMaterno);
                    rptDocumento.SetParameterValue("sNombre", oInformacionPTP.sNombre);
                    rptDocumento.SetParameterValue("dNacimiento", oInformacionPTP.dFechaNacimiento);
                    rptDocumento.SetParameterValue("sIdDocumento", oInformacionPTP.sTipoDoc);
                    rptDocumento.SetParameterValue("sNumeroDocumento", oInformacionPTP.sNumeroDoc);
                    rptDocumento.SetParameterValue("dFechaIngreso", oInformacionPTP.dFechaIngreso.ToShortDateString());
                    rptDocumento.SetParameterValue("sPuntoAcceso", oInformacionPTP.sPuntoAcceso);
                    rptDocumento.SetParameterValue("sPaisNacionalidad", oInformacionPTP.sPaisNacionalidad);
                    rptDocumento.SetParameterValue("sCorreoElectronico", oInformacionPTP.sCorreoElectronico);
                    rptDocumento.SetParameterValue("sTelefono", oInformacionPTP.sTelefono);
                    // Address parts start blank and are replaced only when the district code
                    // resolves to an Ubigeo, so each of them always receives a value.
                    rptDocumento.SetParameterValue("sDepartamento", "");
                    rptDocumento.SetParameterValue("sProvincia", "");
                    rptDocumento.SetParameterValue("sDistrito", "");
                    Ubigeo ubiUbigeo = Globales.ServicioRemoto.UbigeoLeerTodoDetallado(oInformacionPTP.sDistrito);
                    if (ubiUbigeo != null)
                    {
                        rptDocumento.SetParameterValue("sDepartamento", ubiUbigeo.sDepartamento);
                        rptDocumento.SetParameterValue("sProvincia", ubiUbigeo.sProvincia);
                        rptDocumento.SetParameterValue("sDistrito", ubiUbigeo.sDistrito);
                    }
                    rptDocumento.SetParameterValue("sTipoVia", oInformacionPTP.sTipoViaDescripcion);
                    rptDocumento.SetParameterValue("sNombreVia", oInformacionPTP.sDescripcionVia);
                    rptDocumento.SetParameterValue("sTipoZonal", oInformacionPTP.sTipoZonaDescripcion);
                    rptDocumento.SetParameterValue("sDescripcionZonal", oInformacionPTP.sDescripcionZonal);
                    rptDocumento.SetParameterValue("sNumeroDir", oInformacionPTP.sNumeroDir);
                    rptDocumento.SetParameterValue("sPisoDir", oInformacionPTP.sPisoDir);
                    rptDocumento.SetParameterValue("sManzanaDir", oInformacionPTP.sManzanaDir);
                    rptDocumento.SetParameterValue("sLoteDir", oInformacionPTP.sLoteDir);
                    rptDocumento.SetParameterValue("sKmDir", oInformacionPTP.sKmDir);
                    rptDocumento.SetParameterValue("sDireccionBeneficiario", oInformacionPTP.sDireccionBeneficiario);

                    rptDocumento.SetParameterValue("EsPeruano", oInformacionPTP.sPeruanoContactoCadena);
                    rptDocumento.SetParameterValue("sTipoDocumentoContacto", oInformacionPTP.sTipoDocContacto);
                    rptDocumento.SetParameterValue("sNumeroDocumentoContacto", oInformacionPTP.sNumeroDocContacto);
                    rptDocumento.SetParameterValue("sPaternoContacto", oInformacionPTP.sPaternoContacto);
                    rptDocumento.SetParameterValue("sMaternoContacto", oInformacionPTP.sMaternoContacto);
                    rptDocumento.SetParameterValue("sNombreContacto", oInformacionPTP.sNombreContacto);
                    rptDocumento.SetParameterValue("sDireccionContacto", oInformacionPTP.sDireccionContacto);
                    rptDocumento.SetParameterValue("sCorreoElectronicoContacto", oInformacionPTP.sCorreoElectronicoContacto);
                    rptDocumento.SetParameterValue("sCelularContacto", oInformacionPTP.sTelefonoContacto);
                    // Coded values (hair, eyes, religion, marital status) are resolved through the
                    // master tables in Globales; each parameter is first set to an empty string so
                    // an unresolved code prints blank.
                    rptDocumento.SetParameterValue("sCabello", "");
                    Fisonomia fisonomia = Globales.FisonomiaMaestro[oInformacionPTP.sCabello];
                    if (fisonomia != null)
                    {
                        rptDocumento.SetParameterValue("sCabello", fisonomia.Descripcion);
                    }
                    rptDocumento.SetParameterValue("sOjos", "");
                    fisonomia = Globales.FisonomiaMaestro[oInformacionPTP.sOjos];
                    if (fisonomia != null)
                    {
                        rptDocumento.SetParameterValue("sOjos", fisonomia.Descripcion);
                    }
                    Religion religion = Globales.ReligionMaestro[oInformacionPTP.sReligion];
                    rptDocumento.SetParameterValue("sReligion", "");
                    if (religion != null)
                    {
                        rptDocumento.SetParameterValue("sReligion", religion.Descripcion);
                    }
                    EstadoCivil estadoCivil = Globales.EstadoCivilMaestro[oInformacionPTP.sEstadoCivil];
                    rptDocumento.SetParameterValue("sEstadoCivil", "");
                    if (estadoCivil != null)
                    {
                        rptDocumento.SetParameterValue("sEstadoCivil", estadoCivil.Descripcion);
                    }
                    rptDocumento.SetParameterValue("sEstatura", oInformacionPTP.sEstatura);
                    rptDocumento.SetParameterValue("sPaisResidencia", oInformacionPTP.sPaisResidenciaExtranjero);
                    rptDocumento.SetParameterValue("sTatuaje", oInformacionPTP.sTatuajeCadena);
                    rptDocumento.SetParameterValue("sEmbarazada", oInformacionPTP.sEmbarazoCadena);
                    rptDocumento.SetParameterValue("sDiscapacidad", oInformacionPTP.sDiscapacidadCadena);
                    rptDocumento.SetParameterValue("sEnfermedad", oInformacionPTP.sEnfermedadCadena);
                    rptDocumento.SetParameterValue("sRefugio", oInformacionPTP.sRefugiadoCadena);
                    rptDocumento.SetParameterValue("sResidioPaises", oInformacionPTP.sResidenciaExtranjeroCadena);

                    rptDocumento.SetParameterValue("sNivelEducativoPais", "");
                    rptDocumento.SetParameterValue("sSituacionEducativa", "");
                    rptDocumento.SetParameterValue("sGradoPais", "");
                    lstParametro = Globales.ServicioRemoto.ParametroListar();
                    List<Parametro> lstTabla = new List<Parametro>();
                    Parametro oParametro = new Parametro();

                    // Education fields are coded values kept in the general parameter list: each
                    // group is picked by its Nombre, then the entry whose Valor equals the trimmed
                    // field is used, a null field being compared as an empty string. Example: a
                    // field of " 2 " matches the entry of group PTP_NIV_EDU_00 whose Valor is "2".
                    lstTabla = lstParametro.FindAll(new MemberMatch<Parametro>("Nombre", "PTP_NIV_EDU_00", TipoComparacion.Igual).Match);
                    if (lstTabla.Count > 0)
                    {
                        oParametro = lstTabla.Find(x => x.Valor == (oInformacionPTP.sNivelEducativo ?? "").Trim());
                        if (oParametro != null)
                        {
                            rptDocumento.SetParameterValue("sNivelEducativoPais", oParametro.Descripcion);
                        }
                    }

                    lstTabla = lstParametro.FindAll(new MemberMatch<Parametro>("Nombre", "PTP_NIV_EDU_CULM_00", TipoComparacion.Igual).Match);
                    if (lstTabla.Count > 0)
                    {
                        oParametro = lstTabla.Find(x => x.Valor == (oInformacionPTP.sSituacionNivelEducativo ?? "").Trim());
                        if (oParametro != null)
                        {
                            rptDocumento.SetParameterValue("sSituacionEducativa", oParametro.Descripcion);
                        }
                    }

                    lstTabla = lstParametro.FindAll(new MemberMatch<Parametro>("Nombre", "PTP_GRAD_OBTEN_00", TipoComparacion.Igual).Match);
                    if (lstTabla.Count > 0)
                    {
                        oParametro = lstTabla.Find(x => x.Valor == (oInformacionPTP.sGradoNivelEducativo ?? "").Trim());
                        if (oParametro != null)
                        {
                            rptDocumento.SetParameterValue("sGradoPais", oParametro.Descripcion);
                        }
                    }
                    rptDocumento.SetParameterValue("sOcupacion", "");
                    // ContainsKey is checked before the indexer, so an occupation code missing
                    // from the profession table leaves the parameter blank.
                    if (Globales.ProfesionMaestro.ContainsKey(oInformacionPTP.sOcupacion))
                    {
                        Profesion profesion = Globales.ProfesionMaestro[oInformacionPTP.sOcupacion];
                        if (profesion != null)
                        {
                            rptDocumento.SetParameterValue("sOcupacion", profesion.Descripcion);
                        }
                    }

                    rptDocumento.SetParameterValue("sEstudiosEnPeru", oInformacionPTP.sEstudiosPeruCadena);

                    Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false, BotonBuscar = false, BotonNavegarxPaginas = true, BotonImprimir = true, BotonExportar = false }, rptDocumento, this);
                }
            }
            catch (Exception rp)
            {
                SimException.LanzarError(rp);
            }
            return bytes;
        }
        #endregion
    }
}
