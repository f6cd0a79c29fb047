/*
 * Fills the detail panels of an expediente search form and prints its trámite report.
 * MostrarDatosExpediente reads the chosen grid row into the shared field Exp and sends it down one
 * of two branches by comparing its trimmed CodigoArea with the ID_AREA_INMIGRACION or
 * ID_AREA_NACIONALIZACION parameter. Each branch loads that area's trámite and stage list from
 * Globales.ServicioRemoto, binds the stages to gridEtapas and shows the last one through
 * MostraEtapa. Exp must therefore be set before MostraEtapa, cmdImprimirTramite_Click or the other
 * handlers that read it run. The print handler reuses the same area test and fills form-level
 * fields (m_extranjero, m_Foto, m_Firma, v_TramiteInm, v_TramiteNac) that later steps and
 * LimpiarDatosPersona depend on.
 */
#pragma warning disable 0168, 0219, 0659
namespace Torbeto.Sim.Interfaz.Comun
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Torbeto.Sim.Entidad;
    using Seguridad;
    using Torbeto.Sim.Comun;
    using System.Security.Cryptography;
    using Torbeto.Sim.Interfaz.Comun.Reportes;
    using Torbeto.Sim.Interfaz.Comun.ReportesForm;

    public partial class FrmExpedienteBuscar : Form
    {

        /// <summary>
        /// Shows the expediente bound to grid row index: its header, the area-specific trámite with
        /// its stages, and its representative. Any exception, including a failed lookup, goes to
        /// SimException.LanzarError instead of leaving the method.
        /// </summary>
        private void MostrarDatosExpediente(int index)
        {
            try
            {
                // Exp is form-level state, so MostraEtapa and the print and route-sheet handlers
                // all read the row chosen here.
                Exp = (Expediente)ctlExpedienteDataGridView.Rows[index].DataBoundItem;
                ctlProcesoTramite.Text = Globales.TipoTramiteMaestro[Exp.IdTipoTramite].Descripcion;
                lblnrotramite.Text = Exp.NumeroTramite;

                ctlDepActualCod.Text = Globales.DependenciaMaestro[Exp.IdDependencia].IdDependencia;
                ctlDepActual.Text = Globales.DependenciaMaestro[Exp.IdDependencia].Nombre;
                ctlFechaIniTramite.Text = Exp.FechaExpediente.ToShortDateString();
                ctlObservaciones.Text = Exp.Observaciones;

                // These locals hide the form-level fields with the same names, so this method
                // leaves the fields that the print and route handlers set unchanged.
                TramiteInm v_TramiteInm;
                List<EtapaTramiteInm> v_EtapaTramiteInm;

                TramiteNac v_TramiteNac;
                List<EtapaTramiteNac> v_EtapaTramiteNac;


                // Trimming both sides lets codes with padding still match. If the area matches
                // neither parameter, only the header and representative fields change and the
                // stage grid keeps its previous rows.
                if (Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_INMIGRACION"].Trim())
                {
                    v_TramiteInm = new TramiteInm();
                    v_TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(Exp.NumeroTramite, false);
                    // A null trámite skips the whole branch, so the origin, status and stage
                    // controls keep whatever an earlier selection wrote.
                    if (v_TramiteInm != null)
                    {
                        ctlDepOrigenCod.Text = v_TramiteInm.IdDepOrigen;
                        ctlDepOrigen.Text = Globales.DependenciaMaestro[v_TramiteInm.IdDepOrigen].Nombre;
                        // The status box shows the text mapped from the current state.
                        ctlEstadoTramite.Text = EstadoTramite(v_TramiteInm.EstadoActual);
                        // A value that matches neither test leaves the checkbox as it was.
                        if (v_TramiteInm.Automatico == true)
                            chkAutomatico.Checked = true;
                        else if (v_TramiteInm.Automatico == false)
                            chkAutomatico.Checked = false;

                        v_EtapaTramiteInm = new List<EtapaTramiteInm>();
                        v_EtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(Exp.NumeroTramite);

                        // The stage list is shown through etapaTramiteInmBindingSource, the same
                        // binding source the nationalization branch uses with its own stage type.
                        etapaTramiteInmBindingSource.DataSource = v_EtapaTramiteInm;
                        gridEtapas.DataSource = etapaTramiteInmBindingSource;
                        gridEtapas.Columns[0].Visible = true;
                        gridEtapas.Columns[0].Width = 180;
                        // The last element is the newest stage shown. For example, 4 stages give
                        // indx 3. An empty list gives -1, so the indexing below throws and the
                        // catch handles it.
                        indx = v_EtapaTramiteInm.Count - 1;

                        ctlEtapaTramite.Text = v_EtapaTramiteInm[indx].NombreEtapa;

                        gridEtapas.TabIndex = indx;
                        // MostraEtapa reads the row back from gridEtapas at this index, so the
                        // grid must already be bound to the new list.
                        MostraEtapa(indx);
                    }
                }
                else if (Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_NACIONALIZACION"].Trim())
                {
                    v_TramiteNac = new TramiteNac();
                    v_TramiteNac = Globales.ServicioRemoto.TramiteNacLeer(Exp.NumeroTramite, false);
                    if (v_TramiteNac != null)

                    {
                        ctlDepOrigenCod.Text = v_TramiteNac.IdDepOrigen;
                        ctlDepOrigen.Text = Globales.DependenciaMaestro[v_TramiteNac.IdDepOrigen].Nombre;
                        ctlEstadoTramite.Text = EstadoTramite(v_TramiteNac.EstadoActual);
                        if (v_TramiteNac.Automatico == true)
                            chkAutomatico.Checked = true;
                        else if (v_TramiteNac.Automatico == false)
                            chkAutomatico.Checked = false;

                        v_EtapaTramiteNac = new List<EtapaTramiteNac>();
                        v_EtapaTramiteNac = Globales.ServicioRemoto.EtapaTramiteNacListarPorNroTramite(Exp.NumeroTramite);

                        // Binds a List<EtapaTramiteNac> to the shared binding source. MostraEtapa
                        // casts rows to the matching type by checking Exp's area again.
                        etapaTramiteInmBindingSource.DataSource = v_EtapaTramiteNac;
                        gridEtapas.DataSource = etapaTramiteInmBindingSource;
                        gridEtapas.Columns[0].Visible = true;
                        gridEtapas.Columns[0].Width = 180;
                        // Same rule as the immigration branch: the last stage is shown, and an
                        // empty list ends in the catch.
                        indx = v_EtapaTramiteNac.Count - 1;

                        ctlEtapaTramite.Text = v_EtapaTramiteNac[indx].NombreEtapa;

                        gridEtapas.TabIndex = indx;
                        MostraEtapa(indx);
                    }
                }
                // IdAgregado is nullable. Only a present value is unwrapped with the Guid cast and
                // fetched. With no value, the representative controls keep their earlier text.
                if (Exp.IdAgregado != null)
                {
                    m_agregado = Globales.ServicioRemoto.AgregadoLeer((Guid)Exp.IdAgregado);
                    cmbTipoDocRepresentante.Text = Convert.ToString(m_agregado.IdDocumento);
                    ctlNombreRepresentante.Text = m_agregado.NombreRazon;
                    cltNumDocRepresentante.Text = m_agregado.NumeroDoc;
                    // A missing nationality id gives empty text instead of a lookup in
                    // PaisMaestro. The country code on the next line follows the same rule.
                    ctlNacRepresentante.Text = m_agregado.IdNacionalidad == null ? "" : Globales.PaisMaestro[m_agregado.IdNacionalidad].Nacionalidad;
                    ctlCodNacRepresentante.Text = m_agregado.IdNacionalidad == null ? "" : Globales.PaisMaestro[m_agregado.IdNacionalidad].IdPais;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }

        /// <summary>
        /// Copies one stage row of gridEtapas into the stage detail controls. It picks the row's
        /// element type from Exp's area, so Exp must come from the same expediente whose stages are
        /// bound.
        /// </summary>
        private void MostraEtapa(int index)
        {
            EtapaTramiteInm v_EtapaTramiteInm;
            EtapaTramiteNac v_EtapaTramiteNac;
            if (Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_INMIGRACION"].Trim())
            {
                // index must be a valid row. An out-of-range value throws here, and this method
                // has no catch of its own.
                v_EtapaTramiteInm = (EtapaTramiteInm)(gridEtapas.Rows[index].DataBoundItem);
                ctlNombreEtapa.Text = v_EtapaTramiteInm.NombreEtapa;
                ctlOperadorIniEtapa.Text = v_EtapaTramiteInm.LoginUsrInicia;
                ctlOperadorFinEtapa.Text = v_EtapaTramiteInm.LoginUsrFinaliza;
                // A null observation is shown as empty text. A null end date below is shown as a
                // single space, which marks a stage that has not finished.
                ctlObservacionesEtapa.Text = v_EtapaTramiteInm.Observaciones == null ? "" : v_EtapaTramiteInm.Observaciones;
                ctlRepresentanteEtapa.Text = v_EtapaTramiteInm.NombreRepresentante;
                ctlFechaIniEtapa.Text = v_EtapaTramiteInm.FechaHoraInicio.ToShortDateString();
                ctlFechaFinEtapa.Text = v_EtapaTramiteInm.FechaHoraFin == null ? " " : ((DateTime)v_EtapaTramiteInm.FechaHoraFin).ToShortDateString();
                // Only state "I" writes the two status boxes. Any other state leaves the text from
                // a previously shown stage.
                if (v_EtapaTramiteInm.Estado == "I")
                {
                    ctlEstadoEtapa.Text = "Recepcion Inmigracion";
                    ctlEstadoEtapaTramite.Text = "Recepcion Inmigracion";
                }


            }
            else if (Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_NACIONALIZACION"].Trim())
            {
                v_EtapaTramiteNac = (EtapaTramiteNac)(gridEtapas.Rows[index].DataBoundItem);
                ctlNombreEtapa.Text = v_EtapaTramiteNac.NombreEtapa;
                ctlOperadorIniEtapa.Text = v_EtapaTramiteNac.LoginUsrInicia;
                ctlOperadorFinEtapa.Text = v_EtapaTramiteNac.LoginUsrFinaliza;
                ctlObservacionesEtapa.Text = v_EtapaTramiteNac.Observaciones == null ? "" : v_EtapaTramiteNac.Observaciones;
                ctlRepresentanteEtapa.Text = v_EtapaTramiteNac.NombreRepresentante;
                ctlFechaIniEtapa.Text = v_EtapaTramiteNac.FechaHoraInicio.ToShortDateString();
                ctlFechaFinEtapa.Text = v_EtapaTramiteNac.FechaHoraFin == null ? " " : ((DateTime)v_EtapaTramiteNac.FechaHoraFin).ToShortDateString();
                // This nationalization branch writes the same "Recepcion Inmigracion" text for
                // state "I".
                if (v_EtapaTramiteNac.Estado == "I")
                {
                    ctlEstadoEtapa.Text = "Recepcion Inmigracion";
                    ctlEstadoEtapaTramite.Text = "Recepcion Inmigracion";
                }
            }
        }

        /// <summary>
        /// Runs the name search and binds the results to the expediente grid. It returns the grid's
        /// row count, or -1 when nothing matched or the service call failed. Every path that leaves
        /// the method sets the cursor back to an arrow.
        /// </summary>
        private int EjecutarBuscarNombres()
        {
            int filas;
            this.Cursor = Cursors.WaitCursor;
            // Clears the person panel and the form-level trámite fields before the search, so
            // nothing from the previous selection stays on screen.
            LimpiarDatosPersona();
            try
            {
                // The three name fields are trimmed. chkPaterno.Checked is passed as the fourth
                // argument.
                m_ListaExp = Globales.ServicioRemoto.ExpedienteListarPorNombreBeneficiario(
                                                        ctlNombre.Text.Trim(),
                                                        ctlApellidoPaterno.Text.Trim(),
                                                        ctlApellidoMaterno.Text.Trim(),
                                                        chkPaterno.Checked);


                expedienteBindingSource.DataSource = m_ListaExp;
                // The grid is bound to the list held by the binding source, not to the binding
                // source itself.
                ctlExpedienteDataGridView.DataSource = expedienteBindingSource.DataSource;
                // The count label is updated before the zero test, so an empty search shows 0.
                lblCant.Text = m_ListaExp.Count.ToString();

                if (m_ListaExp.Count == 0)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.", "Información:",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                else
                {
                    ctlExpedienteDataGridView.Focus();
                    this.Cursor = Cursors.Arrow;
                }
                // A successful search returns the grid's RowCount, which is the value callers get.
                filas = ctlExpedienteDataGridView.RowCount;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                this.Cursor = Cursors.Arrow;
                return -1;
            }
            return filas;
        }




        /// <summary>
        /// Blanks the beneficiary text boxes and drops the form-level immigration and
        /// nationalization trámites, so handlers that test those fields see no trámite until one is
        /// loaded again.
        /// </summary>
        public void LimpiarDatosPersona()
        {
            ctlNombreBen.Text = "";
            ctlApellidosBen.Text = "";
            ctlCodNacBen.Text = "";
            ctlNacionalidadBen.Text = "";
            ctlCodCalMigBen.Text = "";
            ctlCalidadMigratoria.Text = "";
            ctlFecNacBen.Text = "";
            ctlEdadBen.Text = "";
            ctlTipoDoc.Text = "";
            ctlNumDoc.Text = "";
            ctlEstCivilBen.Text = "";
            ctlSexoBen.Text = "";
            v_TramiteInm = null;
            v_TramiteNac = null;
        }

        /// <summary>
        /// Switches the form to one of five search modes, "0" to "4". For example, "2" shows only
        /// ctlExpandoBuscarExpediente, sets its combo to index 2, stores "BuscarPorExpediente" in
        /// m_LinkDeBusqueda and focuses the expediente number box.
        /// </summary>
        private void IrABusqueda(string opcion)
        {
            // A null option returns before any panel changes.
            if (opcion == null) return;

            // Each panel is visible only when its own code matches. Any string other than "0" to
            // "4" hides all five panels, matches no case below and leaves m_LinkDeBusqueda
            // unchanged.
            ctlExpandoBuscarDocumento.Visible = opcion == "0";
            ctlExpandoBuscarNombres.Visible = opcion == "1";
            ctlExpandoBuscarExpediente.Visible = opcion == "2";
            ctlExpandoBuscarRepresentante.Visible = opcion == "3";
            ctlExpandoBuscarNumeroInterno.Visible = opcion == "4";

            switch (opcion)
            {
                case "0":
                    ctlComboSelBuscarDocumento.SelectedIndex = 0;
                    m_LinkDeBusqueda = "BuscarPorDocumento";
                    ctlNumeroDocumento.Focus();
                    break;
                case "1":
                    ctlComboSelBuscarNombres.SelectedIndex = 1;
                    m_LinkDeBusqueda = "BuscarPorNombres";
                    ctlApellidoPaterno.Focus();
                    break;
                case "2":
                    ctlComboSelBuscarExpediente.SelectedIndex = 2;
                    m_LinkDeBusqueda = "BuscarPorExpediente";
                    ctlNumeroExpediente.Focus();
                    break;
                case "3":
                    ctlComboSelBuscarRepresentante.SelectedIndex = 3;
                    m_LinkDeBusqueda = "BuscarPorRepresentante";
                    CtlRepresentante.Focus();
                    break;

                case "4":
                    ctlComboSelBuscarNumeroInterno.SelectedIndex = 4;
                    m_LinkDeBusqueda = "BUSCARPORNroINTERNO";
                    CtlNumeroInterno.Focus();
                    break;
            }


        }





        /// <summary>
        /// Busca las imagenes digitales de una persona
        /// </summary>
        private void MostrarImagen(Extranjero entidad)
        {
            try
            {
                // Asks for the latest image of each of the three kinds "F", "M" and "H" for the
                // person's id, former code and nationality.
                m_lstImagenes = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(entidad.IdPersona, entidad.CodAnterior, entidad.IdPaisNacionalidad, 
                    new string[] { "F", "M", "H" });
                // Each field is set to its matching entry or reset to null, so an image from the
                // previous person is not reused. If the call throws, all three fields keep their
                // old values.
                if (m_lstImagenes.Count > 0 && m_lstImagenes.ContainsKey("F")) m_Foto = m_lstImagenes["F"]; 
                else m_Foto = null;
                if (m_lstImagenes.Count > 0 && m_lstImagenes.ContainsKey("M")) m_Firma = m_lstImagenes["M"]; 
                else m_Firma = null;
                if (m_lstImagenes.Count > 0 && m_lstImagenes.ContainsKey("H")) m_huella = m_lstImagenes["H"]; 
                else m_huella = null;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Maps a one-letter trámite state to the text shown on screen and in the report. For
        /// example, "A" gives "APROBADO". Null or unknown codes give a single space.
        /// </summary>
        private string EstadoTramite(string e)
        {
            string v_Descripcion;
            switch (e)
            {
                case "P":
                    v_Descripcion = "PENDIENTE";
                    break;
                case "R":
                    v_Descripcion = "ANULADO";
                    break;
                case "D":
                    v_Descripcion = "DENEGADO";
                    break;
                case "A":
                    v_Descripcion = "APROBADO";
                    break;
                case "E":
                    v_Descripcion = "DESISTIDO";
                    break;
                case "B":
                    v_Descripcion = "ABANDONO";
                    break;
                case "S":
                    v_Descripcion = "SUSTRACCION DE LA MATERIA";
                    break;
                case "N":
                    v_Descripcion = "NO PRESENTADA";
                    break;
                default:
                    v_Descripcion = " ";
                    break;
            }

            return v_Descripcion;
        }


        /// <summary>
        /// Prepares the document-type combo from DocumentoMaestro: it keeps entries with Activo and
        /// Identidad true and IdDocumento not "DNI", combines these tests with TipoUnion.All, and
        /// sorts the result by IdDocumento ascending.
        /// </summary>
        private void FrmExpedienteBuscar_Load(object sender, EventArgs e)
        {
            // Stores the module id that cmdImprimirTramite_Click later uses to choose the report's
            // NombreDirec parameter.
            modulo = Globales.IdModulo;
            List<Documento> v_ListaDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);
            #region "Filtros de lista para los combos"
            MemberMatch<Documento> objeto = new MemberMatch<Documento>();
            objeto.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            objeto.FindClasses.Add(new FindClass("Identidad", true, TipoComparacion.Igual));
            objeto.FindClasses.Add(new FindClass("IdDocumento", "DNI", TipoComparacion.Diferente));
            objeto.UnionType = TipoUnion.All;

            v_ListaDocumento = v_ListaDocumento.FindAll(objeto.Match);
            MemberComparer<Documento> miembro = new MemberComparer<Documento>();
            miembro.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
            v_ListaDocumento.Sort(miembro);
            #endregion
            documentoBindingSource.DataSource = v_ListaDocumento;

            ctlTipoDocumento.DataSource = documentoBindingSource;
            ctlTipoDocumento.DisplayMember = "Descripcion";
            // Both display members point to Descripcion, and the selected value is the document
            // id.
            ctlTipoDocumento.DisplayMember2 = "Descripcion";
            ctlTipoDocumento.ValueMember = "IdDocumento";
            // Selects the first entry of the filtered and sorted list as the default.
            ctlTipoDocumento.SelectedIndex = 0;

            ctlNumeroDocumento.Focus();
            ctlNumeroExpediente.Focus();


        }

        /// <summary>
        /// SeleccionarItem runs before DialogResult is set to OK, and the form is then hidden, not
        /// closed.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            SeleccionarItem();
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds one report row for each stage of the selected trámite, adds the person's data and
        /// images, and opens a print preview of RptTramite_Etapas. Errors here are shown in a
        /// message box with the full exception text, unlike the other methods, which use
        /// SimException.LanzarError.
        /// </summary>
        private void cmdImprimirTramite_Click(object sender, EventArgs e)
        {
            try
            {
                // With no search result yet, nothing is printed.
                if (Equals(m_ListaExp, null)) return;
                this.Cursor = Cursors.WaitCursor;
                VerReporteTramite = new RptTramite_Etapas();
                List<EtapaTramiteInm> v_EtapaTramiteInm = new List<EtapaTramiteInm>();
                List<Rpt_EtapaTramiteInm> lista = new List<Rpt_EtapaTramiteInm>();
                Rpt_EtapaTramiteInm datarpt;

                List<EtapaTramiteNac> v_EtapaTramiteNac = new List<EtapaTramiteNac>();



                // The stage list is read for Exp's trámite number. The trámite itself is read from
                // the grid's current row, and its IdPersona selects the person whose data fills
                // the report.
                if (Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_INMIGRACION"].Trim())
                {
                    v_EtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(Exp.NumeroTramite);
                    if (ctlExpedienteDataGridView.CurrentRow == null) return;
                    v_TramiteInm = (Globales.ServicioRemoto.TramiteInmLeer(((Expediente)ctlExpedienteDataGridView.CurrentRow.DataBoundItem).NumeroTramite, false));

                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(v_TramiteInm.IdPersona);

                }
                else if (Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_NACIONALIZACION"].Trim())
                {
                    v_EtapaTramiteNac = Globales.ServicioRemoto.EtapaTramiteNacListarPorNroTramite(Exp.NumeroTramite);
                    if (ctlExpedienteDataGridView.CurrentRow == null) return;
                    v_TramiteNac = (Globales.ServicioRemoto.TramiteNacLeer(((Expediente)ctlExpedienteDataGridView.CurrentRow.DataBoundItem).NumeroTramite, false));
                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(v_TramiteNac.IdPersona);

                }


                // The images come from MostrarImagen and fill m_Foto and m_Firma, which the row
                // loops copy into every report row.
                if (Equals(m_extranjero, null) == false)
                {
                    MostrarImagen(m_extranjero);

                }

                // FOjos and FCabello are only assigned when their id exists in FisonomiaMaestro.
                // Otherwise they keep earlier values. The height uses the "#0.00" format, so 1.7
                // prints as "1.70".
                if (Equals(m_extranjero, null) == false)
                {
                    if (Globales.FisonomiaMaestro.ContainsKey(m_extranjero.IdColorOjos))
                        FOjos = "Ojos: " + Globales.FisonomiaMaestro[m_extranjero.IdColorOjos].Descripcion;

                    if (Globales.FisonomiaMaestro.ContainsKey(m_extranjero.IdColorCabello))
                        FCabello = "Cabellos: " + Globales.FisonomiaMaestro[m_extranjero.IdColorCabello].Descripcion;

                    FEstatura = "Estatura: " + m_extranjero.Estatura.ToString("#0.00");
                    m_fisonomia = FOjos + " " + FCabello + " " + FEstatura;
                }

                // Rows are built separately for each area because the stage types differ. Both
                // branches fill the same Rpt_EtapaTramiteInm row type.
                if (Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_INMIGRACION"].Trim())
                {

                    if (v_EtapaTramiteInm.Count > 0)
                    {
                        foreach (var item in v_EtapaTramiteInm)
                        {
                            datarpt = new Rpt_EtapaTramiteInm();

                            // In this branch the person columns are filled only when m_detalle is
                            // set. Inside, each column uses m_extranjero when it was loaded and
                            // falls back to m_detalle when it was not.
                            if (Equals(m_detalle, null) == false)
                            {
                                datarpt.Paterno = Equals(m_extranjero, null) ? m_detalle.Paterno : m_extranjero.ApellidoPaterno;
                                datarpt.Materno = Equals(m_extranjero, null) ? m_detalle.Materno : m_extranjero.ApellidoMaterno;
                                datarpt.Nombre = Equals(m_extranjero, null) ? m_detalle.Nombre : m_extranjero.Nombre;
                                datarpt.FechaNac = Equals(m_extranjero, null) ? Convert.ToDateTime(m_detalle.FechaNacimiento) : m_extranjero.FechaNacimiento;
                                datarpt.Domicilio = Equals(m_extranjero, null) ? "" : (m_extranjero.Domicilio);
                                datarpt.Nacionalidad = Equals(m_extranjero, null) ? Globales.PaisMaestro[m_detalle.IdPaisNacionalidad].Nacionalidad : Globales.PaisMaestro[m_extranjero.IdPaisNacionalidad].Nacionalidad;
                                datarpt.PaisNacimiento = Equals(m_extranjero, null) ? Globales.PaisMaestro[m_detalle.IdPaisNacionalidad].Nombre : Globales.PaisMaestro[m_extranjero.IdPaisNacimiento].Nombre;
                                datarpt.CiudadNatal = Equals(m_extranjero, null) ? "" : (m_extranjero.CiudadNatal);
                                datarpt.Observacion = Equals(m_extranjero, null) ? Exp.Observaciones : m_extranjero.Observaciones;
                                datarpt.EstadoCivil = Equals(m_extranjero, null) ? "" : Globales.EstadoCivilMaestro[m_extranjero.IdEstadoCivil].Descripcion;
                                datarpt.Religion = Equals(m_extranjero, null) ? "" : (m_extranjero.IdReligion);
                                datarpt.Profesion = Equals(m_extranjero, null) ? "" : Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion;
                                datarpt.UltimPaisResidencia = Equals(m_extranjero, null) ? "" : Globales.PaisMaestro[m_extranjero.IdPaisResidencia].Nombre;
                                datarpt.CalidadMigratoria = Equals(m_extranjero, null) ? (Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_detalle.IdCalidad)].Sigla + "   " + Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_detalle.IdCalidad)].Descripcion) : (Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_extranjero.IdCalidad)].Sigla + "   " + Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_extranjero.IdCalidad)].Descripcion);

                                if (Equals(m_extranjero, null) == false)
                                {
                                    // A null ubigeo uses the "000000" entry of UbigeoMaestro for
                                    // the district name.
                                    if (m_extranjero.IdUbigeoDomicilio == null)
                                        datarpt.Distrito = Globales.UbigeoMaestro["000000"].Nombre;
                                    else
                                        datarpt.Distrito = Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre;
                                }

                                if (Equals(m_extranjero, null) == false && m_extranjero.UltimoPasaporte != null)
                                {
                                    datarpt.Pasaporte = m_extranjero.UltimoPasaporte;
                                }
                                if (m_Foto != null)
                                {
                                    datarpt.Foto = m_Foto;

                                }
                                if (m_Firma != null)
                                {
                                    datarpt.Firma = m_Firma;
                                }
                            }


                            // The trámite columns repeat the same values on every row.
                            // Convert.ToDateTime of a null end date gives DateTime.MinValue, so an
                            // unfinished trámite or stage shows that date.
                            datarpt.Tramite = v_TramiteInm.DescTipoTramite;
                            datarpt.Expediente = v_TramiteInm.NumeroTramite;
                            datarpt.FechaIniTramite = v_TramiteInm.FechaHora;
                            datarpt.FechafinTramite = Convert.ToDateTime(v_TramiteInm.FechaFin).Date;
                            datarpt.EstadoTramite = EstadoTramite(v_TramiteInm.EstadoActual);


                            datarpt.Estado = item.Estado;
                            datarpt.FechaHoraFin = Convert.ToDateTime(item.FechaHoraFin).Date;
                            datarpt.FechaHoraInicio = item.FechaHoraInicio;

                            datarpt.NombreEtapa = item.NombreEtapa;
                            datarpt.NombreUsrInicia = item.NombreUsrInicia;

                            lista.Add(datarpt);

                        }
                    }
                }
                else if (Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_NACIONALIZACION"].Trim())
                {
                    // Unlike the immigration branch, the person columns here do not depend on
                    // m_detalle. Without m_extranjero they become empty text, and the birth date
                    // becomes DateTime.MinValue.
                    if (v_EtapaTramiteNac.Count > 0)
                    {
                        foreach (var item in v_EtapaTramiteNac)
                        {
                            datarpt = new Rpt_EtapaTramiteInm();


                            datarpt.Paterno = Equals(m_extranjero, null) ? "" : (m_extranjero.ApellidoPaterno);
                            datarpt.Materno = Equals(m_extranjero, null) ? "" : (m_extranjero.ApellidoMaterno);
                            datarpt.Nombre = Equals(m_extranjero, null) ? "" : (m_extranjero.Nombre);
                            datarpt.FechaNac = Equals(m_extranjero, null) ? Convert.ToDateTime(null) : Convert.ToDateTime(m_extranjero.FechaNacimiento);
                            datarpt.Domicilio = Equals(m_extranjero, null) ? "" : (m_extranjero.Domicilio);
                            datarpt.Nacionalidad = Equals(m_extranjero, null) ? "" : Globales.PaisMaestro[m_extranjero.IdPaisNacionalidad].Nacionalidad;
                            datarpt.PaisNacimiento = Equals(m_extranjero, null) ? "" : Globales.PaisMaestro[m_extranjero.IdPaisNacimiento].Nombre;
                            datarpt.CiudadNatal = Equals(m_extranjero, null) ? "" : (m_extranjero.CiudadNatal);
                            datarpt.Observacion = Equals(m_extranjero, null) ? Exp.Observaciones : m_extranjero.Observaciones;
                            datarpt.EstadoCivil = Equals(m_extranjero, null) ? "" : Globales.EstadoCivilMaestro[m_extranjero.IdEstadoCivil].Descripcion;
                            datarpt.Religion = Equals(m_extranjero, null) ? "" : (m_extranjero.IdReligion);
                            datarpt.Profesion = Equals(m_extranjero, null) ? "" : Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion;

                            datarpt.UltimPaisResidencia = Equals(m_extranjero, null) ? "" : Globales.PaisMaestro[m_extranjero.IdPaisResidencia].Nombre;

                            datarpt.CalidadMigratoria = Equals(m_extranjero, null) ? "" : (Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_extranjero.IdCalidad)].Sigla + "   " + Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_extranjero.IdCalidad)].Descripcion);


                            if (Equals(m_extranjero, null) == false)
                            {
                                // Here a blank ubigeo, not only a null one, also falls back to the
                                // "000000" district.
                                if (m_extranjero.IdUbigeoDomicilio == null || m_extranjero.IdUbigeoDomicilio.Trim() == "")
                                    datarpt.Distrito = Globales.UbigeoMaestro["000000"].Nombre;
                                else
                                    datarpt.Distrito = Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre;

                                if (m_extranjero.UltimoPasaporte != null)
                                {
                                    datarpt.Pasaporte = m_extranjero.UltimoPasaporte;
                                }
                            }
                            if (m_Foto != null)
                            {
                                datarpt.Foto = m_Foto;

                            }
                            if (m_Firma != null)
                            {
                                datarpt.Firma = m_Firma;
                            }



                            datarpt.Tramite = v_TramiteNac.DescTipoTramite;
                            datarpt.Expediente = v_TramiteNac.NumeroTramite;
                            datarpt.FechaIniTramite = v_TramiteNac.FechaHora;
                            datarpt.FechafinTramite = Convert.ToDateTime(v_TramiteNac.FechaFin).Date;
                            datarpt.EstadoTramite = EstadoTramite(v_TramiteNac.EstadoActual);


                            datarpt.Estado = item.Estado;
                            datarpt.FechaHoraFin = Convert.ToDateTime(item.FechaHoraFin).Date;
                            datarpt.FechaHoraInicio = item.FechaHoraInicio;

                            datarpt.NombreEtapa = item.NombreEtapa;
                            // If the stage has a finishing user name, this column receives that
                            // user's login. Otherwise it keeps the name of the user who started
                            // the stage.
                            datarpt.NombreUsrInicia = item.NombreUsrFinaliza == null
                                ? item.NombreUsrInicia
                                : item.LoginUsrFinaliza;

                            lista.Add(datarpt);

                        }
                    }
                }
                DateTime v_HoraFechaServidor;
                // The report's date parameter comes from the service's FechaActual, not from the
                // local clock.
                v_HoraFechaServidor = Globales.ServicioRemoto.FechaActual();
                VerReporteTramite.SetDataSource(lista);
                // NombreDirec is only set for the modules "SIM-INM" and "SIM-NAC".
                if (modulo == "SIM-INM") VerReporteTramite.SetParameterValue("NombreDirec", "GERENCIA DE REGISTRO MIGRATORIO");
                if (modulo =="SIM-NAC") VerReporteTramite.SetParameterValue("NombreDirec", "DIRECCIÓN DE NACIONALIZACIÓN");
                // The observation parameter comes from the trámite of Exp's area, and a missing
                // trámite or observation gives empty text.
                Tramite v_TramiteActual = Exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_NACIONALIZACION"].Trim() ? (Tramite)v_TramiteNac : v_TramiteInm;
                VerReporteTramite.SetParameterValue("Observacion", v_TramiteActual == null || v_TramiteActual.Observaciones == null ? "" : v_TramiteActual.Observaciones);
                VerReporteTramite.SetParameterValue("Operador", Globales.UsuarioActual.Nombre);
                VerReporteTramite.SetParameterValue("FechaHoy", v_HoraFechaServidor);

                // Opens the preview with MostrarDevice set to true, owned by this form.
                Impresion.Preliminar(new ParametrosDevice {MostrarDevice = true}, VerReporteTramite, this);
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Opens FrmRequisito without blocking, for the stored sTramite and the person's IdCalidad.
        /// It does nothing until both fields are set.
        /// </summary>
        private void cmdImprimirDocumentosAdjuntos_Click(object sender, EventArgs e)
        {

            if ((Equals(sTramite, null) == true)) return;
            if ((Equals(m_persona, null) == true)) return;
            FrmRequisito frmRequisito = new FrmRequisito(sTramite, m_persona.IdCalidad,true);
            frmRequisito.Show();


        }

        /// <summary>
        /// Reads the current grid row's trámite through TramiteInmLeer, whatever the expediente's
        /// area, and shows FrmHojaRuta modally when a trámite comes back. With no current row it
        /// returns without a message.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (!Equals(m_ListaExp, null))
            {
                if (ctlExpedienteDataGridView.CurrentRow == null) return;
                // This assigns the form-level v_TramiteInm, which LimpiarDatosPersona resets to
                // null.
                v_TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(((Expediente)ctlExpedienteDataGridView.CurrentRow.DataBoundItem).NumeroTramite, false);
                if (!Equals(v_TramiteInm, null))
                {
                    FrmHojaRuta frm = new FrmHojaRuta(v_TramiteInm);
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("El expediente no existe", "Atención:",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        private void cmdPagoExoneracion_Click(object sender, EventArgs e)
        {
            // The label still holds its placeholder text until MostrarDatosExpediente writes a
            // trámite number into it, so this test stops the payments form from opening before an
            // expediente is shown.
            if (lblnrotramite.Text == "<<NRO EXPEDIENTE>>")
            {
                MessageBox.Show("Seleccione un trámite", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The trámite number and process description shown on screen are passed to
            // FrmTramitePagos, which opens as a modal dialog.
            FrmTramitePagos frmTramitePagos = new FrmTramitePagos(lblnrotramite.Text, ctlProcesoTramite.Text);
            frmTramitePagos.ShowDialog();

        }


    }
}
