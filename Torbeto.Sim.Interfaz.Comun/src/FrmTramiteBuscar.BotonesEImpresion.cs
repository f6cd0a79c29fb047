/*
 * Handles the search form's buttons, grid and keyboard events, and builds a printable report for a
 * selected procedure. A search by document type and number, or by file number in
 * ConsultarTramiteImpresionCarnet, fills the shared m_tramite list through Globales.ServicioRemoto
 * and binds it to the grid. Accepting a row, by button or by double click, stores it in
 * coltramite, which the print handler needs before it does anything. The print handler loads the
 * person and the procedure's stages and flattens them into one report row per stage before opening
 * a preview. FrmHojaRuta and the payments form re-read the current row's procedure from the
 * service, and column header clicks re-sort m_tramite in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmTramiteBuscar : Form
    {
        /// <summary>
        /// Validation runs in order and stops at the first failure with a message and focus on the
        /// offending control. For example, "  1234 " trims to 4 characters and is rejected. The
        /// trim applies only to these checks, so the services below receive the text as typed.
        /// </summary>
        private void cmdBuscarDocumento_Click(object sender, EventArgs e)
        {
            if (ctlTipoDocumento.SelectedValue == null)
            {
                MessageBox.Show("Seleccione el Tipo de Documento a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlTipoDocumento.Focus();
                return;
            }
            else if (ctlNumeroDocumento.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el Número de Documento a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroDocumento.Focus();
                return;
            }
            else if (ctlNumeroDocumento.Text.Trim().Length < 5)
            {
                MessageBox.Show("El Número de Documento debe de tener como mínimo 5 caracteres.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroDocumento.Focus();
                return;
            }

            try
            {
                // Results are cleared and m_tramite is nulled first, so the null test below sees a
                // failed or empty lookup rather than the previous search's list.
                LimpiarObjetos();
                m_tramite = null;
                string TipoDoc = this.ctlTipoDocumento.Text;
                if (chkEstaDependenciaDoc.Checked)
                {
                    // The value must equal "CE " exactly, including the trailing space; any other
                    // value takes the search by document number.
                    if ((string)(ctlTipoDocumento.SelectedValue) == "CE ")
                    {
                        // For this type the number is not sent to the procedure search. The
                        // CarnetExtranjeria record, annulled ones included, gives the person, and
                        // procedures are then listed by that person's names. If no record is
                        // found, m_tramite stays null and the not-found path below runs.
                        CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerconAnulados(ctlNumeroDocumento.Text);
                        if (carnetExtranjeria != null)
                        {
                            Persona persona = Globales.ServicioRemoto.PersonaLeer(carnetExtranjeria.IdPersona);
                            m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNombres(persona.Nombre, persona.ApellidoPaterno, persona.ApellidoMaterno, chkEstaDependenciaDoc.Checked);
                        }
                        else if (carnetExtranjeria == null)
                        {
                        }
                    }
                    else
                    {
                        // Restricts the search to Globales.DependenciaConfigurada and passes the
                        // chkFiltroNumDoc flag along.
                        m_tramite = Globales.ServicioRemoto.TramiteInmListarPorDocumento(((string)ctlTipoDocumento.SelectedValue), ctlNumeroDocumento.Text, Globales.DependenciaConfigurada, chkFiltroNumDoc.Checked);
                    }
                }
                else
                {
                    // For carnets this branch does the same as the checked branch. For other
                    // document types, no dependency is passed, so every dependency is searched.
                    if ((string)(ctlTipoDocumento.SelectedValue) == "CE ")
                    {
                        CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerconAnulados(ctlNumeroDocumento.Text);
                        if (carnetExtranjeria != null)
                        {
                            Persona persona = Globales.ServicioRemoto.PersonaLeer(carnetExtranjeria.IdPersona);
                            m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNombres(persona.Nombre, persona.ApellidoPaterno, persona.ApellidoMaterno, chkEstaDependenciaDoc.Checked);
                        }
                        else if (carnetExtranjeria == null)
                        {
                        }
                    }
                    else
                    {
                        m_tramite = Globales.ServicioRemoto.TramiteInmListarPorDocumento(((string)ctlTipoDocumento.SelectedValue), ctlNumeroDocumento.Text, chkFiltroNumDoc.Checked);
                    }
                }

                // Null and empty are handled differently. An empty list is still bound, which
                // empties the grid, and only a message is shown. A null list also clears the
                // beneficiary data and the number box, then returns before the cursor reset.
                if (m_tramite != null)
                {
                    tramiteInmBindingSource1.DataSource = m_tramite;
                    this.gridtramite.Focus();
                    if (m_tramite.Count == 0)
                    {
                        MessageBox.Show("No se encontraron tramites \r\n con el Nro de documento  " + ((string)ctlTipoDocumento.SelectedValue) + " - " + ctlNumeroDocumento.Text + " ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (m_tramite == null)
                {

                    MessageBox.Show("No se encontraron tramites \r\n con el Nro de documento  " + ((string)ctlTipoDocumento.SelectedValue) + " - " + ctlNumeroDocumento.Text + " ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LimpiarDatosBeneficiario();
                    ctlNumeroDocumento.Text = "";
                    ctlNumeroDocumento.Focus();
                    return;
                }
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // Any service error goes to SimException.LanzarError. Whatever LimpiarObjetos
                // cleared stays cleared.
                SimException.LanzarError(ex);
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            this.LimpiarObjetos();
            this.Limpiartextos();
        }

        /// <summary>
        /// coltramite is assigned before the state check, so a refused row with EstadoActual "R" or
        /// Cancelado still stays in coltramite for the print button.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (this.gridtramite.CurrentRow != null)
            {
                coltramite = (TramiteInm)this.gridtramite.CurrentRow.DataBoundItem;
                if (coltramite.EstadoActual == "R" || coltramite.Cancelado)
                {
                    MessageBox.Show("No se puede hacer un trámite CANCELADO", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // DialogResult is set and the audit entry is written before hiding. The entry
                    // records the person id, trimmed file number, form caption and "TR". Hiding
                    // instead of closing leaves the form undisposed, so the caller can still read
                    // coltramite.
                    this.DialogResult = DialogResult.OK;
                    AuditoriaConsultaData.registrarAuditoriaConsulta((coltramite.IdPersona), (coltramite.NumeroTramite).Trim(), this.Text.Trim(), "TR", "");
                    this.Hide();
                    return;
                }
            }
            else
            {
                MessageBox.Show("Busque el trámite primero", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Needs coltramite from an earlier accept or double click. When IdPersona is Guid.Empty,
        /// or the service returns no stages or no person, the handler ends without a message.
        /// </summary>
        private void cmdImprimirTramite_Click(object sender, EventArgs e)
        {
            try
            {
                if (coltramite == null)
                {
                    MessageBox.Show("No hay Datos a Mostrar en la Ficha de Trámites Seleccionadas.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    VarReporteTramite = new Torbeto.Sim.Interfaz.Comun.Reportes.RptTramite_Etapas();
                    List<EtapaTramiteInm> etapaTramites = new List<EtapaTramiteInm>();
                    List<Rpt_EtapaTramiteInm> E = new List<Rpt_EtapaTramiteInm>();

                    etapaTramites = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(coltramite.NumeroTramite);
                    if (coltramite.IdPersona != System.Guid.Empty)
                    {
                        
                            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(coltramite.IdPersona);
                            MostrarImagen(m_extranjero);

                            if (etapaTramites != null && m_extranjero != null)
                            {

                                // Eye and hair texts are refreshed only when their ids exist in
                                // FisonomiaMaestro; otherwise FOjos and FCabello keep their
                                // previous values. Height uses "#0.00", so 1.7 gives "1.70" and
                                // 0.5 gives "0.50".
                                if (Globales.FisonomiaMaestro.ContainsKey(m_extranjero.IdColorOjos))
                                {
                                    FOjos = "Ojos: " + Globales.FisonomiaMaestro[m_extranjero.IdColorOjos].Descripcion;
                                }
                                if (Globales.FisonomiaMaestro.ContainsKey(m_extranjero.IdColorCabello))
                                {
                                    FCabello = "Cabellos: " + Globales.FisonomiaMaestro[m_extranjero.IdColorCabello].Descripcion;
                                }
                                FEstatura = "Estatura: " + (m_extranjero.Estatura).ToString("#0.00");
                                m_fisonomia = FOjos + "  " + FCabello + "  " + FEstatura;


                                // Builds one report row per stage. Person data, fisonomia,
                                // passport, entry date and procedure data repeat in every row, and
                                // only the stage fields differ. The remote lookups inside the loop
                                // do not depend on the stage, so each stage repeats the same
                                // service calls. Master lookups by indexer are not key-checked,
                                // and anything they throw ends in the catch below.
                                foreach (EtapaTramiteInm oEtapaTramite in etapaTramites)
                                {
                                    Rpt_EtapaTramiteInm Etapa = new Rpt_EtapaTramiteInm();
                                    Torbeto.Sim.Entidad.Religion religion = Globales.ReligionMaestro[m_extranjero.IdReligion];


                                    Etapa.Paterno = m_extranjero.ApellidoPaterno;
                                    Etapa.Materno = m_extranjero.ApellidoMaterno;
                                    Etapa.Nombre = m_extranjero.Nombre;
                                    Etapa.FechaNac = m_extranjero.FechaNacimiento;
                                    Etapa.Domicilio = m_extranjero.Domicilio;
                                    Etapa.Nacionalidad = Globales.PaisMaestro[m_extranjero.IdPaisNacionalidad].Nacionalidad;
                                    Etapa.PaisNacimiento = Globales.PaisMaestro[m_extranjero.IdPaisNacimiento].Nombre;
                                    Etapa.CiudadNatal = m_extranjero.CiudadNatal;
                                    Etapa.Observacion = m_extranjero.Observaciones;
                                    Etapa.EstadoCivil = Globales.EstadoCivilMaestro[m_extranjero.IdEstadoCivil].Descripcion;

                                    Etapa.Religion = religion.Descripcion;
                                    Etapa.Sexo = m_extranjero.Sexo;
                                    Etapa.Profesion = Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion;
                                    Etapa.Fisonomia = m_fisonomia;
                                    // A null domicile ubigeo falls back to the "000000" entry of
                                    // UbigeoMaestro.
                                    if (m_extranjero.IdUbigeoDomicilio == null)
                                    {
                                        Etapa.Distrito = Globales.UbigeoMaestro["000000"].Nombre;
                                    }
                                    else
                                    {
                                        Etapa.Distrito = Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre;
                                    }

                                    Etapa.UltimPaisResidencia = Globales.PaisMaestro[m_extranjero.IdPaisResidencia].Nombre;
                                    Etapa.CalidadMigratoria = Globales.CalidadMigratoriaMaestro[m_extranjero.IdCalidad].Sigla + "   " + Globales.CalidadMigratoriaMaestro[m_extranjero.IdCalidad].Descripcion;

                                    MovMigra movMigraAnterior;
                                    // Takes the single most recent migratory movement, if any, to
                                    // serve as a passport fallback.
                                    m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_extranjero.IdPersona, 1);

                                    if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                                    {
                                        string sIdMovMigraAnterior = m_movmigraLista[0].IdMovMigratorio;
                                        movMigraAnterior = Globales.ServicioRemoto.MovMigraLeer(sIdMovMigraAnterior);
                                    }
                                    else
                                    {
                                        movMigraAnterior = null;
                                    }

                                    // Passport order when documents exist: the last active "PAS"
                                    // document in the list, since later matches overwrite earlier
                                    // ones. If that leaves null, empty or "-----", the latest
                                    // movement's NumeroDoc is used, then UltimoPasaporte, then
                                    // "-----". If the result is still blank or "-----", the last
                                    // active document whose IdDocumento is not "PAS" is used.
                                    // Example: an inactive PAS plus an active other document
                                    // numbered "A1", with no movement and an empty
                                    // UltimoPasaporte, ends with "A1".
                                    List<DocPersona> DocsPasaporte = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_extranjero.IdPersona);
                                    if (DocsPasaporte != null && DocsPasaporte.Count > 0)
                                    {
                                        foreach (DocPersona oDocPersona in DocsPasaporte)
                                        {
                                            if (oDocPersona.IdDocumento == "PAS" && oDocPersona.Activo == true)
                                            {
                                                Etapa.Pasaporte = oDocPersona.Numero;
                                            }
                                        }
                                        // Null, empty and the five-dash placeholder all count as
                                        // no passport found yet.
                                        if (Etapa.Pasaporte == null || Etapa.Pasaporte == "" || Etapa.Pasaporte == "-----")
                                        {
                                            if (movMigraAnterior != null)
                                            {
                                                Etapa.Pasaporte = movMigraAnterior.NumeroDoc;

                                            }
                                            else
                                            {
                                                if (m_extranjero.UltimoPasaporte != null && m_extranjero.UltimoPasaporte != "")
                                                {
                                                Etapa.Pasaporte = m_extranjero.UltimoPasaporte;
                                                }
                                                else
                                                {
                                                    Etapa.Pasaporte = "-----";
                                                }

                                            }

                                        }
                                        if (Etapa.Pasaporte == null || Etapa.Pasaporte == "" || Etapa.Pasaporte == "-----")
                                        {
                                            foreach (DocPersona oDocPersona in DocsPasaporte)
                                            {
                                                if (oDocPersona.IdDocumento != "PAS" && oDocPersona.Activo == true)
                                                {
                                                    Etapa.Pasaporte = oDocPersona.Numero;
                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // With no documents the same movement and UltimoPasaporte
                                        // fallbacks apply, but the last resort here is six dashes.
                                        if (movMigraAnterior != null)
                                        {
                                            Etapa.Pasaporte = movMigraAnterior.NumeroDoc;

                                        }
                                        else
                                        {
                                            if (m_extranjero.UltimoPasaporte != null && m_extranjero.UltimoPasaporte != "")
                                            {
                                                Etapa.Pasaporte = m_extranjero.UltimoPasaporte;
                                            }
                                            else
                                            {
                                                Etapa.Pasaporte = "------";
                                            }

                                        }

                                    }

                                    // The entry date comes from the FechaControl of the most
                                    // recent movement; with no movement it is FechaInicial
                                    // converted to DateTime.
                                    m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_extranjero.IdPersona, 1);
                                    if (m_movmigraLista.Count > 0)
                                    {
                                        string sIdMovMigraAnterior = m_movmigraLista[0].IdMovMigratorio;
                                        movMigraAnterior = Globales.ServicioRemoto.MovMigraLeer(sIdMovMigraAnterior);
                                        Etapa.FechaIngreso = movMigraAnterior.FechaControl;
                                    }
                                    else
                                    {
                                        Etapa.FechaIngreso = Convert.ToDateTime(m_extranjero.FechaInicial);
                                    }
                                    if (m_Foto != null)
                                    {
                                        Etapa.Foto = m_Foto;
                                    }
                                    if (m_Firma != null)
                                    {
                                        Etapa.Firma = m_Firma;
                                    }




                                    Etapa.Tramite = coltramite.DescTipoTramite;
                                    Etapa.Expediente = coltramite.NumeroTramite;
                                    Etapa.FechaIniTramite = coltramite.FechaHora;
                                    // Convert.ToDateTime then .Date drops the time part; a null
                                    // object converts to DateTime.MinValue.
                                    Etapa.FechafinTramite = Convert.ToDateTime(coltramite.FechaFin).Date;
                                    Etapa.EstadoTramite = EstadoTramite(this.coltramite.EstadoActual);

                                    // Only these stage fields vary from row to row.
                                    Etapa.Estado = oEtapaTramite.Estado;
                                    Etapa.FechaHoraFin = Convert.ToDateTime(oEtapaTramite.FechaHoraFin).Date;
                                    Etapa.FechaHoraInicio = oEtapaTramite.FechaHoraInicio;
                                    Etapa.NombreEtapa = oEtapaTramite.NombreEtapa;
                                    Etapa.NombreUsrInicia = oEtapaTramite.NombreUsrInicia;
                                    E.Add(Etapa);
                                }

                                // The server's current date is used for FechaHoy, not the local
                                // clock. NombreDirec is set only for the "SIM-INM" and "SIM-NAC"
                                // modules; other modules leave it unset.
                                modulo = Globales.IdModulo;
                                DateTime FechaHoy = Globales.ServicioRemoto.FechaActual();
                                this.VarReporteTramite.SetDataSource(E);
                                this.VarReporteTramite.SetParameterValue("Operador", Globales.UsuarioActual.Nombre);

                                if (modulo == "SIM-INM")
                                {
                                    this.VarReporteTramite.SetParameterValue("NombreDirec", "");
                                }
                                else if (modulo == "SIM-NAC")
                                {
                                    this.VarReporteTramite.SetParameterValue("NombreDirec", "DIRECCIÓN DE NACIONALIZACIÓN");
                                }
                                // Observacion is read from m_tramites, not from coltramite or
                                // m_tramite; a null value is sent as an empty string.
                                this.VarReporteTramite.SetParameterValue("Observacion", this.m_tramites.Observaciones == null ? "" : this.m_tramites.Observaciones);
                                this.VarReporteTramite.SetParameterValue("FechaHoy", FechaHoy);
                                // The preview opens without device selection. Export stays off in
                                // both cases, and only the print button depends on the
                                // IMPRIMIR_TRAMITE_SEL_EXT permission.
                                ParametrosDevice Parametros = new ParametrosDevice();
                                Parametros.MostrarDevice = false;
                                // validar boton segun usuario
                                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_TRAMITE_SEL_EXT", true, true))
                                {
                                    Parametros.BotonImprimir = true;
                                    Parametros.BotonExportar = false;
                                }
                                else
                                {
                                    Parametros.BotonImprimir = false;
                                    Parametros.BotonExportar = false;
                                }
                                Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(Parametros, this.VarReporteTramite, this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the cursor is restored and the full exception text is shown,
                // instead of the SimException path the search handlers use.
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Opens FrmRequisito modelessly with sTramite and the person's IdCalidad, passing true as
        /// the third argument. Nothing happens when m_persona is null.
        /// </summary>
        private void cmdImprimirDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (m_persona != null)
            {
                FrmRequisito frmRequisitos = new FrmRequisito(sTramite, m_persona.IdCalidad,true);
                frmRequisitos.Show();
            }
        }

        /// <summary>
        /// Needs a non-empty result list. The current row's NumeroTramite is read again from the
        /// service, so FrmHojaRuta gets the stored procedure rather than the grid copy, and the
        /// modal opens only if that read finds it.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {

            if (m_tramite != null && m_tramite.Count > 0)
            {
                Torbeto.Sim.Entidad.TramiteInm oTramInm = Globales.ServicioRemoto.TramiteInmLeer(((Tramite)this.gridtramite.CurrentRow.DataBoundItem).NumeroTramite,false);
                if (oTramInm != null)
                {
                    FrmHojaRuta frm = new FrmHojaRuta(oTramInm,false);
                    frm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("El expediente no existe", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

    
        /// <summary>
        /// Without the IMPRIMIR_FICHAPAGO permission the click does nothing and shows no message.
        /// With it, an empty or null list shows the no-data message. Otherwise the re-read
        /// procedure's number and type description open the payments form as a modal dialog.
        /// </summary>
        private void cmdPagoExoneracion_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_FICHAPAGO", true, true))
            {
                if (m_tramite != null && m_tramite.Count > 0)
                {
                    if (m_tramite != null)
                    {
                        Torbeto.Sim.Entidad.TramiteInm oTramInm = Globales.ServicioRemoto.TramiteInmLeer(((Tramite)this.gridtramite.CurrentRow.DataBoundItem).NumeroTramite,false);
                        if (oTramInm != null)
                        {
                            Torbeto.Sim.Interfaz.Comun.ReportesForm.FrmTramitePagos frm = new Torbeto.Sim.Interfaz.Comun.ReportesForm.FrmTramitePagos(oTramInm.NumeroTramite, oTramInm.DescTipoTramite);
                            frm.ShowDialog();

                        }
                    }
                }
                else
                {
                    MessageBox.Show("No tiene datos a Mostrar sobre Pagos y Exoneraciones.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
        
        }
        private void ctlNumeroExpediente_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sorts the bound list in place and redraws; the binding source already points to
        /// m_tramite. Columns without a DataPropertyName are ignored. The counter i is shared by
        /// all columns: even values sort ascending, odd values descending. So a first click on
        /// column A sorts it ascending, and a following click on column B sorts B descending.
        /// </summary>
        private void gridtramite_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_tramite == null)
            {
                return;
            }
            DataGridView VarGrid = (DataGridView)sender;
            if (VarGrid.Columns[e.ColumnIndex].DataPropertyName != "")
            {
                Torbeto.Sim.Comun.MemberComparer<TramiteInm> comparidor = new Torbeto.Sim.Comun.MemberComparer<TramiteInm>();
                if (i % 2 == 0)
                {
                    comparidor.SortClasses.Add(new Torbeto.Sim.Comun.SortClass((VarGrid.Columns[e.ColumnIndex].DataPropertyName), Torbeto.Sim.Comun.SortDirection.Ascending));
                    m_tramite.Sort(comparidor);
                    VarGrid.Refresh();
                }
                else
                {
                    comparidor.SortClasses.Add(new Torbeto.Sim.Comun.SortClass((VarGrid.Columns[e.ColumnIndex].DataPropertyName), Torbeto.Sim.Comun.SortDirection.Descending));
                    m_tramite.Sort(comparidor);
                    VarGrid.Refresh();
                }
                i++;
            }
        }
        private void gridtramite_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.SeleccionarItem();
        }
        /// <summary>
        /// Accepts the current row without the cancelled-state check and without the audit entry
        /// that cmdAceptar_Click performs.
        /// </summary>
        private void SeleccionarItem()
        {
            if (this.gridtramite.CurrentRow != null)
            {
                coltramite = (TramiteInm)this.gridtramite.CurrentRow.DataBoundItem;
                this.DialogResult = DialogResult.OK;
            }
        }
        private void gridtramite_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter only moves focus to the accept button; the selection is confirmed when that
            // button is pressed.
            if (e.KeyCode == Keys.Return)
            {
                this.cmdAceptar.Focus();
            }
        }
        private void ctlNumeroExpediente_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Counts _nNumeroDias working days starting at the initial date itself. Saturdays, Sundays
        /// and days for which isDiaInhabil(day, month) returns 1 are skipped, so holidays are
        /// matched by day and month only. The service is called once per calendar day visited.
        /// </summary>
        private DateTime FechaDiasHabiles(DateTime _dFechaInicial, int _nNumeroDias)
        {
            int i = 0;
            DateTime _FechaResultado = _dFechaInicial;
            int nDia = _FechaResultado.Day;
            int nMes = _FechaResultado.Month;
            int nFeriado = Globales.ServicioRemoto.isDiaInhabil(nDia, nMes);

            // Each pass advances one calendar day and counts it only if it was a working day.
            // After the last count the date is one past the last counted day.
            while (i < _nNumeroDias)
            {
                if (_FechaResultado.DayOfWeek == DayOfWeek.Sunday || _FechaResultado.DayOfWeek == DayOfWeek.Saturday || nFeriado == 1)
                {
                    _FechaResultado = _FechaResultado.AddDays(1);
                }
                else
                {
                    i = i + 1;
                    _FechaResultado = _FechaResultado.AddDays(1);
                }
                nDia = _FechaResultado.Day;
                nMes = _FechaResultado.Month;
                nFeriado = Globales.ServicioRemoto.isDiaInhabil(nDia, nMes);
            }
            // Stepping back one day returns the last counted working day. Example with no
            // holidays: starting Monday with 3 days, Monday, Tuesday and Wednesday are counted,
            // the loop stops on Thursday, and Wednesday is returned. With 0 days the loop is
            // skipped and the day before the start is returned.
            _FechaResultado = _FechaResultado.AddDays(-1);
            return _FechaResultado;
        }

        /// <summary>
        /// Searches by file number. At least 8 characters of untrimmed text are required, and
        /// chkAproxExpediente is passed as the third argument. The checked chkEstaDependencia
        /// restricts the search to Globales.DependenciaConfigurada, while an empty string searches
        /// every dependency.
        /// </summary>
        public void ConsultarTramiteImpresionCarnet()
        {
            if (ctlNumeroExpediente.Text.Length < 8)
            {
                MessageBox.Show("Debe ingresar por lo menos 8 caracteres como criterio de búsqueda.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroExpediente.Focus();
                return;
            }

            try
            {                
                LimpiarObjetos();
                m_tramite = null;
                string sNroTramite = ctlNumeroExpediente.Text;
                m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(sNroTramite, "", chkAproxExpediente.Checked);
                if (chkEstaDependencia.Checked)
                {
                    m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(sNroTramite, Globales.DependenciaConfigurada, chkAproxExpediente.Checked);
                }
                else
                {
                    m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(sNroTramite, "", chkAproxExpediente.Checked);
                }

                // A non-empty result is bound to the grid. An empty one shows a message, clears
                // the beneficiary data and selects the typed number so it can be replaced.
                if (m_tramite.Count > 0)
                {
                    tramiteInmBindingSource1.DataSource = m_tramite;
                    this.gridtramite.Focus();
                }
                else
                {
                    MessageBox.Show("El Nro. de Expediente '" + sNroTramite + "'\nNo exite ó NO es de la Dependencia Actual.\nIngresar Nro. de Expediente correcto ó\nquitele el check de 'Sólo la Dependencia'", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LimpiarDatosBeneficiario();
                    this.ctlNumeroExpediente.Focus();
                    this.ctlNumeroExpediente.SelectAll();
                    return;
                }
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // Service errors are passed to SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// The designer's components container is disposed only when disposing is true, meaning an
        /// explicit Dispose call; the base form is disposed either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
