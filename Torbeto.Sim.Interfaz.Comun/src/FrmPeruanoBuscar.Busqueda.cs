/*
 * Searches stored persons by document number or by names, shows the results in
 * ctlPeruanoDataGridView, and lets the user view, modify or select a person from that grid. For a
 * DNI search with m_consultareniec at 1, consultarreniec first fills m_personareniec. The code
 * then checks that the document exists and has not expired, and searches with
 * PeruanoBuscarPorDocOblevan. If that search finds nothing, it inserts the person and searches
 * again, then writes m_personareniec's data back onto every result. Both searches keep the results
 * in m_peruanoLista with a copy in m_peruanoBusqueda, and they return the grid's row count or a
 * negative code. IrABusqueda switches the visible search panel and records m_LinkDeBusqueda, which
 * the modify menu reads to rerun the same search after an edit. Serial reader chunks build up in
 * cadenaSerialPort until a terminator arrives, and the framed text then goes to
 * EjecutarProcesoCadena.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using System.Media;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmPeruanoBuscar : System.Windows.Forms.Form
    {

        #region POR DOCUMENTO

        /// <summary>
        /// Returns the grid's row count when the search completes, including 0 when nothing
        /// matched. It returns -1 when it stops early: an active invalid document without
        /// registrarda, a failed or empty consultarreniec lookup, an expired DNI, or an exception.
        /// </summary>
        private int EjecutarBuscarDocumento(bool MostrarMSGSinRegistros, ref int CantidadDatosParaMigrar, ref bool realizaMigracion)
        {
            this.Cursor = Cursors.WaitCursor;
            // Previous person details and photo are cleared first so they never sit beside the new
            // results.
            LimpiarDatosPersona();
            LimpiarImagen();

            #region datos oblevan

            // A lookup result still held from an earlier search is dropped when the chkmenores box
            // is shown and checked, so the next lookup starts from a reset state.
            if (chkmenores.Visible)
                if (chkmenores.Checked)
                    if (m_personareniec != null)
                        resetearclasereniec();


            if (m_menorreniec)
                resetearclasereniec();

            #endregion

            try
            {
                //DocumentoNoValido
                if ((string)this.ctlTipoDocumento.SelectedValue == "DNI")
                {
                    // The invalid-document check runs only for DNI searches when m_consultareniec
                    // is 0 and m_menorreniec is set.
                    if (m_consultareniec == 0)
                    {
                        if (m_menorreniec)
                        {
                            // A non-null, active record from DocumentoNoValidoLeer for this type
                            // and number opens FrmInfoDocNoValido with the cancellation details.
                            // An inactive or null record lets the search go on.
                            DocumentoNoValido m_docnovalido = Globales.ServicioRemoto.DocumentoNoValidoLeer((String)ctlTipoDocumento.SelectedValue, ctlNumeroDocumento.Text, "PER");

                            if (m_docnovalido != null)
                            {
                                if (m_docnovalido.Activo)
                                {
                                    this.Cursor = Cursors.Arrow;
                                    FrmInfoDocNoValido frm = new FrmInfoDocNoValido();
                                    frm.IdDocumento = m_docnovalido.IdDocumento;
                                    frm.NumeroDoc = m_docnovalido.NumeroDoc;
                                    frm.ctlTipDoc.Text = (String)ctlTipoDocumento.SelectedValue;
                                    frm.label8.Text = "No es Posible Continuar con Registro.";
                                    frm.IdDocumento = m_docnovalido.IdDocumento;
                                    frm.NumeroDoc = m_docnovalido.NumeroDoc;
                                    frm.ctlNumDoc.Text = m_docnovalido.NumeroDoc;

                                    frm.ctlNombre.Text = m_docnovalido.Paterno + ' ' + m_docnovalido.Materno + ' ' + m_docnovalido.Nombre;

                                    frm.ctlObs.Text = m_docnovalido.Observacion;
                                    frm.ctlMotivo.Text = m_docnovalido.Motivo;
                                    frm.ctlInst.Text = m_docnovalido.Institucion;
                                    frm.ctlFecha.Text = m_docnovalido.FechaCancelacion.ToShortDateString();

                                    // The invalidating document is optional, and its three fields
                                    // are filled only when it is present.
                                    if (m_docnovalido.DocInvalidacion != null)
                                    {
                                        frm.ctlDoc.Text = m_docnovalido.DocInvalidacion.IdDocInvalida;
                                        frm.ctlNum.Text = m_docnovalido.DocInvalidacion.NumDocInvalida;
                                        frm.ctlFecDoc.Text = m_docnovalido.DocInvalidacion.FechaEmision.ToShortDateString();
                                    }

                                    // The dialog is modal. Afterwards the search continues only
                                    // when registrarda is true, which FrmPersonaBuscar_Load sets
                                    // when the operator holds the AUTORIZARREGISTRO permission.
                                    frm.ShowDialog();

                                    if (!registrarda) return -1;
                                }
                            }
                        }
                    }
                }

                //SOLO BUSCA EN OBLEVAN
                if (m_consultareniec == 1)
                {
                    // Within the lookup mode only DNI goes through consultarreniec. Any other
                    // type, such as PAS, takes the plain PeruanoBuscarPorDoc search in the else
                    // branch.
                    if (ctlTipoDocumento.SelectedValue.ToString() == "DNI")
                    {
                        // consultarreniec is expected to fill m_personareniec and lnpasoreniec. If
                        // it throws, ckdatosreniec is disabled, the error is reported and the
                        // search ends with -1.
                        resetearclasereniec();
                        try
                        {
                            consultarreniec();
                        }
                        catch (System.Exception ex)
                        {
                            ckdatosreniec.Enabled = false;
                            SimException.LanzarError(ex);
                            lnpasoreniec = 0;
                            this.Cursor = Cursors.Default;
                            return -1;
                        }

                        // An lnpasoreniec of 0 after the call means the lookup did not pass, so
                        // nothing further is searched.
                        if (lnpasoreniec == 0) return -1;

                        // An existe of 0 means m_personareniec holds no person for this DNI, and
                        // the search stops with -1.
                        if (m_personareniec.existe == 0)
                        {
                            MessageBox.Show("DNI NO SE ENCUENTRA REGISTRADO EN LA OBLEVAN \r\n\r\n" +
                                            "ES POSIBLE QUE NO EXISTA CONEXION CON OBLEVAN", "Aviso",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            lnpasoreniec = 0;
                            return -1;
                        }

                        // The age is taken at the expedition date rather than today. Only people
                        // whose age is below m_tercera_edad have the expiry date checked.
                        DateTime FechaNacimiento = Convert.ToDateTime(m_personareniec.FechaNacimiento).Date;
                        DateTime FechaExpedicion = m_personareniec.FechaExpedicion.Date;
                        int Edad = Funciones.CalcularEdad(FechaNacimiento, FechaExpedicion);

                        if (Edad < m_tercera_edad)
                        {

                            // Outside the SIM-NAC module, a DNI counts as expired when the day
                            // after Caducidad has been reached. With Caducidad on the 10th, a
                            // search on the 10th passes (11th <= 10th is false) and a search on
                            // the 11th is rejected.
                            if (m_modulo != "SIM-NAC" && Convert.ToDateTime(m_personareniec.Caducidad).Date.AddDays(1) <= m_fecha_actual.Date)
                            {
                                MessageBox.Show("DNI ESTA VENCIDO \r\n\r\n" +
                                                "NO PUEDE SEGUIR CON EL TRAMITE", "Aviso",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                lnpasoreniec = 0;
                                this.Cursor = Cursors.Default;
                                return -1;
                            }
                        }

                        // Names are trimmed and cut to at most 40 characters, and the birth date
                        // is split into year, month and day, because PeruanoBuscarPorDocOblevan
                        // takes them as separate arguments.
                        string nom = m_personareniec.Nombre.Trim();
                        string ap = m_personareniec.ApellidoPaterno.Trim();
                        string am = m_personareniec.ApellidoMaterno.Trim();
                        string fec_nac = m_personareniec.FechaNacimiento.ToShortDateString();
                        int annio_nac = m_personareniec.FechaNacimiento.Year;
                        int mes_nac = m_personareniec.FechaNacimiento.Month;
                        int dia_nac = m_personareniec.FechaNacimiento.Day;
                        string sexo = m_personareniec.Sexo;

                        if (am.Length > 40) am = am.Substring(0, 40);
                        if (ap.Length > 40) ap = ap.Substring(0, 40);
                        if (nom.Length > 40) nom = nom.Substring(0, 40);

                        m_peruanoLista = Globales.ServicioRemoto.PeruanoBuscarPorDocOblevan((String)ctlTipoDocumento.SelectedValue, ctlNumeroDocumento.Text,
                                                                                           ctlAproximadoDocumento.Checked, ctlMostraImagenDetalles.Checked,
                                                                                           nom, ap, am, annio_nac, mes_nac, dia_nac, sexo);


                        String regs = Convert.ToString(m_peruanoLista.Count);

                        // When nothing is stored yet, a Peruano and a Persona are built from
                        // m_personareniec and saved with PeruanoMantenimientoOBLEVAN. The search
                        // is then repeated so m_peruanoLista holds the new record.
                        if (m_peruanoLista.Count == 0)
                        {
                            //Agrega el peruano a la bd si esque no existe 
                            Peruano p = new Peruano();
                            Persona pex = new Persona();
                            // p takes its IdPersona from the freshly built Persona, so both halves
                            // of the saved record carry the same id.
                            p.IdPersona = pex.IdPersona;
                            p.Domicilio = m_personareniec.DireccionDomicilio;

                            // Estatura is rewritten in place as its first digit, a comma and the
                            // next two digits; for example, 172 becomes the text "1,72" before
                            // decimal.Parse. The update loop below reads this rewritten value
                            // again.
                            m_personareniec.Estatura = decimal.Parse(Convert.ToString(m_personareniec.Estatura).Substring(0, 1) + ','
                                                                   + Convert.ToString(m_personareniec.Estatura).Substring(1, 2));
                            p.Estatura = m_personareniec.Estatura;
                            // The fields from here on that are not read from m_personareniec are
                            // fixed values set the same way for every inserted person.
                            p.IdColorCabello = 1;
                            p.IdColorOjos = 1;
                            p.IdDocumento = "DNI";
                            p.IdUbigeoDomicilio = m_personareniec.IdUbigeoDomicilio;
                            p.IdUbigeoNacimiento = m_personareniec.IdUbigeoNacimiento;
                            p.NombrePadre = m_personareniec.NombrePadre;
                            p.NombreMadre = m_personareniec.NombreMadre;
                            p.NumeroDoc = m_personareniec.Dni;
                            p.Telefono = "999999999";
                            pex.Activo = true;
                            pex.ApellidoPaterno = m_personareniec.ApellidoPaterno;
                            pex.ApellidoMaterno = m_personareniec.ApellidoMaterno;
                            pex.deuda = 0;
                            pex.FechaNacimiento = m_personareniec.FechaNacimiento;
                            pex.IdCalidad = 21;
                            pex.IdEstadoCivil = m_personareniec.IdEstadoCivil;
                            pex.IdPaisNacimiento = "NNN";
                            pex.IdPaisNacionalidad = "PER";
                            pex.IdPaisResidencia = "PER";
                            pex.IdProfesion = "045";
                            pex.Nombre = m_personareniec.Nombre;
                            pex.Observaciones = "";
                            pex.Permanencia = 0;
                            // ConsOblevan is the flag that modificarToolStripMenuItem_Click passes
                            // to FrmPersona. verLosDatosDeLaPersonaToolStripMenuItem_Click checks
                            // it before loading the ubigeo descriptions.
                            pex.ConsOblevan = true;
                            pex.Sexo = m_personareniec.Sexo;
                            Globales.ServicioRemoto.PeruanoMantenimientoOBLEVAN(p, pex);

                            m_peruanoLista = Globales.ServicioRemoto.PeruanoBuscarPorDocOblevan((String)ctlTipoDocumento.SelectedValue, ctlNumeroDocumento.Text,
                                                                                                ctlAproximadoDocumento.Checked, ctlMostraImagenDetalles.Checked,
                                                                                                nom, ap, am, annio_nac, mes_nac, dia_nac, pex.Sexo);
                        }

                        //se actualiza tb peruano
                        //se acutaliza los datos de la lista " peruano
                        int ffn = 0;
                        if (m_peruanoLista != null)
                        {
                            foreach (Peruano pe in m_peruanoLista)
                            {
                                // Every result row gets the same document, civil status, parent
                                // names, domicile, ubigeo codes and height from m_personareniec,
                                // keyed by that row's own IdPersona.
                                Guid idp = m_peruanoLista[ffn].IdPersona;
                                string doc = m_personareniec.Dni;
                                string civ = m_personareniec.IdEstadoCivil;
                                string pad = m_personareniec.NombrePadre;
                                string mad = m_personareniec.NombreMadre;
                                string dom = m_personareniec.DireccionDomicilio;
                                string und_nac = m_personareniec.IdUbigeoNacimiento;
                                string und_dom = m_personareniec.IdUbigeoDomicilio;
                                string est = Convert.ToString(m_personareniec.Estatura);
                                // Both the period and the comma are removed, whichever separator
                                // the value renders with.
                                est = m_personareniec.Estatura.ToString().Replace(".", "");
                                est = est.Replace(",", "");
                                // Pads a three-digit height to four digits so the Substring(1, 3)
                                // below has enough characters, e.g. "172" becomes "1720" and then
                                // "1.720", with the current culture's decimal separator.
                                if (est.Length == 3) est = est + "0";
                                decimal est_nu;
                                est_nu = decimal.Parse(est.Substring(0, 1) + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + est.Substring(1, 3));

                                // est_nu follows the earlier rewrite. A stored 1.72 becomes "172",
                                // is padded to "1720" and is parsed as 1.720 in the current
                                // culture.
                                Globales.ServicioRemoto.PeruanoActualizarOblevan(idp, doc, civ, pad, mad, dom, und_nac, und_dom, est_nu);

                                // The in-memory row is updated as well, so the grid and the menus
                                // see ConsOblevan and the ubigeo codes without rereading from the
                                // service.
                                m_peruanoLista[ffn].ConsOblevan = true;
                                m_peruanoLista[ffn].sidubigeodomicilioreniec = m_personareniec.IdUbigeoDomicilio;
                                m_peruanoLista[ffn].sidubigeonacimientoreniec = m_personareniec.IdUbigeoNacimiento;

                                ffn = ffn + 1;
                            }
                        }
                    }
                    else
                    {
                        // A non-DNI document in lookup mode is searched without consulting
                        // m_personareniec.
                        m_peruanoLista = Globales.ServicioRemoto.PeruanoBuscarPorDoc((String)ctlTipoDocumento.SelectedValue, ctlNumeroDocumento.Text,
                                                                                    ctlAproximadoDocumento.Checked, ctlMostraImagenDetalles.Checked);
                    }
                }
                else
                {
                    m_peruanoLista = Globales.ServicioRemoto.PeruanoBuscarPorDoc((String)ctlTipoDocumento.SelectedValue, ctlNumeroDocumento.Text,
                                                                                 ctlAproximadoDocumento.Checked, ctlMostraImagenDetalles.Checked);
                }
                // m_peruanoBusqueda is a separate list copy of the results. Here the grid is bound
                // to m_peruanoLista itself.
                m_peruanoBusqueda = new List<Peruano>(m_peruanoLista);
                ctlPeruanoDataGridView.DataSource = m_peruanoLista;

                // With no matches, a message is shown and the form switches to the name search
                // panel. The method still returns the row count, which is 0.
                if (m_peruanoBusqueda.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.",
                                        "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    IrABusqueda("1");
                }

                // The counter label and the return value both come from the grid's RowCount.
                lblCounter.Text = ctlPeruanoDataGridView.RowCount.ToString();
                this.Cursor = Cursors.Arrow;
                return ctlPeruanoDataGridView.RowCount;
            }
            catch (Exception err)
            {
                // Errors go to SimException.LanzarError. The lines after the catch then restore
                // the cursor and give this path its -1 result.
                SimException.LanzarError(err);
            }
            this.Cursor = Cursors.Arrow;

            return -1;
        }

        #endregion

        #region POR NOMBRES

        /// <summary>
        /// Returns the row count when matches exist. It returns -1 when the service reports more
        /// matches than m_MaximoRegistroBusqueda, -2 when nothing matched, and -1 on an exception,
        /// so callers can tell "too many" from "none".
        /// </summary>
        private int EjecutarBuscarNombres()
        {
            // m_consulta is set by the service through ref and is read only when the returned list
            // is empty, to choose between the two messages.
            bool m_consulta = false;
            this.Cursor = Cursors.WaitCursor;
            LimpiarDatosPersona();
            LimpiarImagen();
            #region datos oblevan
            if (chkmenores.Visible)
                if (chkmenores.Checked)
                    if (m_personareniec != null)
                        resetearclasereniec();

            // The same reset of an earlier lookup result as the document search applies, so a name
            // search does not carry a previous person's data.
            if (m_menorreniec)
                resetearclasereniec();

            #endregion

            try
            {
                m_peruanoLista = Globales.ServicioRemoto.PeruanoBuscarPorNombre(ctlNombre.Text, ctlApellidoPaterno.Text, ctlApellidoMaterno.Text,
                                                                                ctlAproximadoNombres.Checked, m_MaximoRegistroBusqueda,
                                                                                ref m_consulta, 2);

                m_peruanoBusqueda = new List<Peruano>(m_peruanoLista);
                // Unlike the document search, the grid is bound to the copy m_peruanoBusqueda
                // here.
                ctlPeruanoDataGridView.DataSource = m_peruanoBusqueda;
                if (m_peruanoBusqueda.Count == 0)
                {
                    if (m_consulta)
                    {
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("Debe refinar los criterios de búsqueda, existen mas de " + Convert.ToString(m_MaximoRegistroBusqueda));
                        return -1;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("No se encontraron Registros coincidentes \r\n con los criterios de búsqueda.",
                                        "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return -2;
                    }
                }
                // Keyboard focus moves to the grid so the user can go straight to choosing a row.
                ctlPeruanoDataGridView.Focus();
                lblCounter.Text = ctlPeruanoDataGridView.RowCount.ToString();
                this.Cursor = Cursors.Arrow;
                return ctlPeruanoDataGridView.RowCount;
            }
            catch (Exception err)
            {
                SimException.LanzarError(err);
            }
            this.Cursor = Cursors.Arrow;

            return -1;
        }
        #endregion
        #region Migracion Registro
        private bool MigraDatosTorbeto()
        {
            return false;
        }

        #endregion

        #region FUNCIONES Y PROCEDIMIENTOS

        /// <summary>
        /// Handles three options: "1" shows the names panel, "2" the document panel and "3" the
        /// expediente panel. Each one sets the matching radio button, combo index and
        /// m_LinkDeBusqueda, then focuses that panel's first input. Any other non-null value hides
        /// all three panels and clears every radio button; a null value changes nothing.
        /// </summary>
        private void IrABusqueda(String opcion)
        {
            switch (opcion)
            {
                case "1":
                    ctlExpandoBuscarNombres.Visible = true;
                    ctlExpandoBuscarDocumento.Visible = false;
                    ctlExpandoBuscarExpediente.Visible = false;
                    // All three radio buttons are cleared before the chosen one is set, so exactly
                    // one ends up checked.
                    optexpediente.Checked = false;
                    optnombre.Checked = false;
                    optdocumento.Checked = false;
                    optnombre.Checked = true;
                    // The IdTipoTramite and NumeroTramite columns are shown only for the
                    // expediente search.
                    ctlPeruanoDataGridView.Columns["IdTipoTramite"].Visible = false;
                    ctlPeruanoDataGridView.Columns["NumeroTramite"].Visible = false;

                    ctlComboSelBuscarNombres.SelectedIndex = 2;
                    // m_LinkDeBusqueda is what modificarToolStripMenuItem_Click switches on to
                    // rerun the same kind of search after an edit.
                    m_LinkDeBusqueda = "BuscarPorNombres";
                    ctlApellidoPaterno.Focus();
                    break;
                case "2":
                    ctlExpandoBuscarNombres.Visible = false;
                    ctlExpandoBuscarDocumento.Visible = true;
                    ctlExpandoBuscarExpediente.Visible = false;
                    optexpediente.Checked = false;
                    optnombre.Checked = false;
                    optdocumento.Checked = true;
                    ctlPeruanoDataGridView.Columns["IdTipoTramite"].Visible = false;
                    ctlPeruanoDataGridView.Columns["NumeroTramite"].Visible = false;

                    ctlComboSelBuscarDocumento.SelectedIndex = 0;
                    m_LinkDeBusqueda = "BuscarPorDocumento";
                    ctlNumeroDocumento.Focus();
                    break;
                case "3":
                    ctlExpandoBuscarNombres.Visible = false;
                    ctlExpandoBuscarDocumento.Visible = false;
                    ctlExpandoBuscarExpediente.Visible = true;
                    optexpediente.Checked = true;
                    optnombre.Checked = false;
                    optdocumento.Checked = false;
                    ctlPeruanoDataGridView.Columns["IdTipoTramite"].Visible = true;
                    ctlPeruanoDataGridView.Columns["NumeroTramite"].Visible = true;

                    ctlComboSelBuscarExpediente.SelectedIndex = 1;
                    m_LinkDeBusqueda = "BuscarPorExpediente";
                    ctlNumeroExpediente.Focus();
                    break;
                default:
                    if (opcion != null)
                    {
                        ctlExpandoBuscarNombres.Visible = false;
                        ctlExpandoBuscarDocumento.Visible = false;
                        ctlExpandoBuscarExpediente.Visible = false;
                        optexpediente.Checked = false;
                        optnombre.Checked = false;
                        optdocumento.Checked = false;
                    }
                    break;
            }
        }

        #endregion

        #region EVENTOS DE FORMULARIO

        /// <summary>
        /// Prepares the form on load. It grants registrarda from the operator's permission, offers
        /// only DNI and PAS, and starts the OCR reader. It then sets menu visibility by modality
        /// and sizes the layout according to m_consultareniec.
        /// </summary>
        private void FrmPersonaBuscar_Load(object sender, EventArgs e)
        {
            // registrarda is only ever set to true here, so without the permission it keeps
            // whatever value it already had.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "AUTORIZARREGISTRO", false, true))
            {
                registrarda = true;
            }

            List<Documento> documentos = new List<Documento>();
            documentos.Add(Globales.DocumentoMaestro["DNI"]);
            documentos.Add(Globales.DocumentoMaestro["PAS"]);

            // Binding the list raises ctlTipoDocumento_SelectedIndexChanged, which sets the number
            // box's length and content type for the first entry.
            this.ctlTipoDocumento.DataSource = documentos;

            // Modal is true only when the form was opened with ShowDialog, so the accept and
            // cancel buttons appear just in that case.
            cmdCancelar.Visible = Modal;
            cmdAceptar.Visible = Modal;
            ctlApellidoPaterno.Focus();


            if (m_BusApeNomAuto)
                ctlAproximadoNombres.Checked = true;
            else
                ctlAproximadoNombres.Checked = false;


            // The reader is initialised before the checkbox is set. The CheckedChanged handler is
            // then called directly, because assigning Checked raises the event only when the value
            // actually changes.
            InicializarLectorOCR();
            if (m_BusOcrPredeterminado)
            {
                this.ctlLeerOCRB.Checked = true;
                ctlLeerOCRB_CheckedChanged(this.ctlLeerOCRB, new EventArgs());
            }
            else
                this.ctlLeerOCRB.Checked = false;



            // Used without a modal caller, the form offers viewing and modifying but not
            // selection. As a dialog, the caller's m_verMenu flags decide which menu items show.
            if (!Modal)
            {
                //buscador de ventanilla virtual, variable de clase
                seleccionarToolStripMenuItem.Visible = false;
                verLosDatosDeLaPersonaToolStripMenuItem.Visible = true;
                modificarToolStripMenuItem.Visible = true;
            }
            else
            {
                //variables de clase
                seleccionarToolStripMenuItem.Visible = m_verMenuSeleccionar;
                imprimirTramiteToolStripMenuItem.Visible = m_verMenuImprimir;
                verLosDatosDeLaPersonaToolStripMenuItem.Visible = m_verMenuVerDatos;
                modificarToolStripMenuItem.Visible = m_verMenuModificar;
            }

            ctlMostraImagenDetalles.Checked = m_mostrarFotoPersona;

            // Without the lookup, the lookup panel, the coincidences button and chkmenores are
            // hidden; hiding chkmenores also disables the reset check at the start of both
            // searches. ClientSize is assigned twice here, and the later 900 by 420 is the size
            // that remains.
            if (m_consultareniec == 0)
            {
                this.ClientSize = new System.Drawing.Size(400, 420);
                this.panel4.Visible = false;
                this.cmdcoincidencias.Visible = false;
                this.chkmenores.Visible = false;

                this.ctlPeruanoDataGridView.Location = new System.Drawing.Point(10, 24);
                this.ctlPasaportesDataGridView.Location = new System.Drawing.Point(10, 10);
                this.ctlPeruanoDataGridView.Size = new System.Drawing.Size(140, 200);
                this.ctlPasaportesDataGridView.Size = new System.Drawing.Size(140, 150);
                this.ClientSize = new System.Drawing.Size(900, 420);

                this.ckdatosreniec.Visible = false;
            }
            else
            {
                // With the lookup on, the form is widened to show panel4, and chkmenores starts
                // unchecked.
                this.ClientSize = new System.Drawing.Size(1119, 420);
                this.panel4.Visible = true;
                this.chkmenores.Checked = false;

                this.ckdatosreniec.Visible = false;
            }
        }

        /// <summary>
        /// IrABusqueda leaves at most one search panel visible, so on activation focus lands on
        /// that panel's main input.
        /// </summary>
        private void FrmPeruanoBuscar_Activated(object sender, EventArgs e)
        {
            if (ctlExpandoBuscarDocumento.Visible)
            {
                ctlNumeroDocumento.Focus();
            }
            if (ctlExpandoBuscarNombres.Visible)
            {
                ctlApellidoPaterno.Focus();
            }
            if (ctlExpandoBuscarExpediente.Visible)
            {
                ctlNumeroExpediente.Focus();
            }
        }

        /// <summary>
        /// The serial port is closed only for the COM reader type and only if it is open. A close
        /// with m_tiposalida still at 0 reports DialogResult.Abort to the caller.
        /// </summary>
        private void FrmPeruanoBuscar_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_OCRTipoLectora == "COM")
            {
                if (port != null && port.IsOpen)
                    port.Close();
            }

            //Salida por X
            if (m_tiposalida == 0)
                DialogResult = DialogResult.Abort;
        }

        #endregion

        #region Lector Codigo de Barra OCR

        /// <summary>
        /// Runs on the serial port thread. Data arrives in pieces and builds up in cadenaSerialPort
        /// until the reading's terminator 0x03 arrives; the framing characters around it are then
        /// removed before processing.
        /// </summary>
        private void port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // The port that raised the event is the sender, so its name decides the framing used
            // below.
            SerialPort sp = (SerialPort)sender;
            try
            {
                // Only the bytes already waiting are read. intBytesRead, not the buffer size,
                // bounds the text taken from the buffer.
                Int32 bytes = sp.BytesToRead;
                Char[] buffer = new Char[bytes];
                Int32 intBytesRead = 0;

                intBytesRead = sp.Read(buffer, 0, bytes);

                // On COM6 every chunk is appended whole, as textoOCR does; once the terminator is
                // the last but one character, the two characters before the reading, the terminator
                // and the one after it are dropped.
                if (sp.PortName == "COM6")
                {
                    string str = new string(buffer, 0, intBytesRead);
                    cadenaSerialPort = cadenaSerialPort + str;
                    // For example, with 10 accumulated characters and the terminator at index 8,
                    // Substring(2, 6) keeps indices 2 to 7.
                    if (cadenaSerialPort.Length >= 4 && cadenaSerialPort[cadenaSerialPort.Length - 2] == '\x003')
                    {
                        EjecutarProcesoCadena(cadenaSerialPort.Substring(2, cadenaSerialPort.Length - 4));
                        cadenaSerialPort = "";
                    }
                }
                else
                {
                    // Other ports test the terminator against the last character of this chunk and
                    // drop the first and last accumulated characters. With 5 characters ending in
                    // the terminator, Substring(1, 3) keeps the middle three.
                    string str = new string(buffer, 0, intBytesRead);
                    cadenaSerialPort = cadenaSerialPort + str;
                    if (buffer[bytes - 1] == '\x003')
                    {
                        EjecutarProcesoCadena(cadenaSerialPort.Substring(1, cadenaSerialPort.Length - 2));
                        cadenaSerialPort = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure in a chunk leaves cadenaSerialPort as it was, so later chunks are
                // appended to it.
                SimException.LanzarError(ex);
            }
        }



        #endregion

        #region EVENTOS

        /// <summary>
        /// Each link's Tag carries the option string passed to IrABusqueda; a link without a Tag
        /// does nothing.
        /// </summary>
        private void cmdIrABusqueda_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel aux = (LinkLabel)sender;
            if (aux.Tag != null)
            {
                IrABusqueda((String)aux.Tag);
            }
        }

        private void cmdBusquedaRapida_Click(object sender, EventArgs e)
        {
            // The quick search menu opens just below the quick search box.
            buscarContextMenuStrip.Show(ctlBusquedaRapida, 0, ctlBusquedaRapida.Height);
        }
        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            BusquedaRapida();
        }

        /// <summary>
        /// Each quick search menu item sets m_buscarModo, copies its icon onto the button and
        /// reruns BusquedaRapida with the new mode. The two handlers that follow work the same way.
        /// </summary>
        private void buscarPorNombreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_buscarModo = BuscarModo.Nombre;
            cmdBusquedaRapida.Image = buscarPorNombreToolStripMenuItem.Image;
            BusquedaRapida();
        }


        private void buscarPorApellidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_buscarModo = BuscarModo.Apellido;
            cmdBusquedaRapida.Image = buscarPorApellidoToolStripMenuItem.Image;
            BusquedaRapida();
        }

        private void buscarPorTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_buscarModo = BuscarModo.Todo;
            cmdBusquedaRapida.Image = buscarPorTodosToolStripMenuItem.Image;
            BusquedaRapida();
        }

        /// <summary>
        /// Modifying needs a selected row, a record from PeruanoLeerOblevan and at least one
        /// pending trámite that EvaluarExpedienteAProcesar accepts. FrmPersona then opens in
        /// Modificar mode, and on OK the last search is rerun to refresh the grid.
        /// </summary>
        private void modificarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Boolean pendientes = false;
            try
            {

                if (ctlPeruanoDataGridView.Rows.Count > 0 && ctlPeruanoDataGridView.CurrentRow != null)
                {

                    Peruano m_peruano = (Peruano)ctlPeruanoDataGridView.CurrentRow.DataBoundItem;
                    Peruano m_peruanoOblevan = Globales.ServicioRemoto.PeruanoLeerOblevan(m_peruano.IdPersona);
                    if (m_peruanoOblevan != null)
                    {
                        List<TramitePas> m_tramitePendientes = Globales.ServicioRemoto.TramitePasBuscarPendientesPorPersona(m_peruano.IdPersona, true);

                        // A person with no pending trámite gets a message and cannot be edited.
                        if (m_tramitePendientes.Count == 0)
                        {
                            MessageBox.Show("el Sr(a) " + m_peruanoOblevan.Nombre + ' ' + m_peruanoOblevan.ApellidoPaterno + ' ' + m_peruanoOblevan.ApellidoMaterno +
                                            "\r\nNo tiene Expedientes en trámite, es por ello que no es posible Modificar sus Datos.",
                                            "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // The loop stops at the first trámite that EvaluarExpedienteAProcesar
                            // accepts. If none is accepted, the method returns without opening the
                            // editor.
                            foreach (TramitePas t in m_tramitePendientes)
                            {
                                if (LibSimPas.EvaluarExpedienteAProcesar(t, "No puede modificar el Expediente " + t.NumeroTramite, false, -1))
                                {
                                    pendientes = true;
                                    break;
                                }
                            }

                            if (!pendientes) return;
                        }

                        Globales.IdProcedimientoActual = "BUSCARPERSONA";
                        // The consultation is audited before the editor opens;
                        // idPersonaValidarPersona is passed by reference to the audit call.
                        AuditoriaConsultaData.registrarAuditoriaConsulta(m_peruanoOblevan.IdPersona, "", ref idPersonaValidarPersona, this.Text.Trim(), "PE", "");

                        int IdTramiteEditar = 0;
                        FrmPersona frm = new FrmPersona(m_peruanoOblevan, 2, Torbeto.Sim.Negocio.Comun.EstadosForm.Modificar, false, IdTramiteEditar, 1);


                        // m_menorreniec is refreshed from chkmenores before being handed to
                        // FrmPersona. It also decides the reset at the start of the next search.
                        m_menorreniec = chkmenores.Checked;
                        frm.asignarestadoreniecTomaDatos(m_consultareniec, m_menorreniec, m_personareniec, m_peruano.ConsOblevan);

                        frm.FormularioF001Color = FormularioF001Color;
                        frm.ImprimirFormularioF001Auto = false;
                        // The editor receives the first item of the pending list as the trámite
                        // being edited.
                        frm.TramitePasEditado = m_tramitePendientes[0];
                        frm.ShowDialog(this);
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            // The search is rerun through the same button handler that produced
                            // the grid; an unrecognised m_LinkDeBusqueda leaves the grid as it is.
                            switch (m_LinkDeBusqueda)
                            {
                                case "BuscarPorExpediente":
                                    cmdBuscarExpediente_Click(cmdBuscarExpediente, new EventArgs());
                                    break;
                                case "BuscarPorDocumento":
                                    cmdBuscarDocumento_Click(cmdBuscarDocumento, new EventArgs());
                                    break;
                                case "BuscarPorNombres":
                                    cmdBuscarNombres_Click(cmdBuscarNombres, new EventArgs());
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                SimException.LanzarError(err);
            }
        }

        /// <summary>
        /// Viewing reads the person with PeruanoLeer, audits the consultation and opens FrmPersona
        /// in Explorar mode, with ubigeo descriptions added for rows that have ConsOblevan set.
        /// </summary>
        private void verLosDatosDeLaPersonaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ctlPeruanoDataGridView.Rows.Count > 0 && ctlPeruanoDataGridView.CurrentRow != null)
            {
                Peruano m_peruano = (Peruano)ctlPeruanoDataGridView.CurrentRow.DataBoundItem;
                Peruano m_peruanoOblevan = Globales.ServicioRemoto.PeruanoLeer(m_peruano.IdPersona);
                if (m_peruanoOblevan != null)
                {
                    AuditoriaConsultaData.registrarAuditoriaConsulta(m_peruano.IdPersona, "", ref idPersonaValidarPersona, this.Text.Trim(), "PE", "");
                    UbigeoOblevan md1 = new UbigeoOblevan();
                    UbigeoOblevan md2 = new UbigeoOblevan();

                    //OBTENER NOMBRE DE DEPARTAMENTO/PROVINCIA/DISTRITO DE OBLEVAN
                    if (m_personareniec != null)
                    {
                        // When a lookup result is held and the stored domicile code equals
                        // "000000", the code is replaced with the value from
                        // UbigeoObtenerNombreOblevan for m_personareniec's domicile code.
                        if (m_peruanoOblevan.IdUbigeoDomicilio == "000000")
                        {
                            m_peruanoOblevan.IdUbigeoDomicilio = Globales.ServicioRemoto.UbigeoObtenerNombreOblevan(m_personareniec.IdUbigeoDomicilio);
                        }
                    }

                    FrmPersona frm = new FrmPersona(m_peruanoOblevan, 2, Torbeto.Sim.Negocio.Comun.EstadosForm.Explorar, false, 0, 1);
                    if (m_peruano.ConsOblevan)
                    {
                        // The domicile description label is built as department/province/district,
                        // each part trimmed and joined with '/'.
                        if (m_peruanoOblevan.sidubigeodomicilioreniec != null)
                        {
                            md1 = Globales.ServicioRemoto.UbigeoLeerOblevan(m_peruanoOblevan.sidubigeodomicilioreniec);
                            frm.ctlUbigeoDomicilioDescripcion.Text = md1.sDepartamento.Trim() + '/' + md1.sProvincia.Trim() + '/' + md1.sDistrito.Trim();
                        }
                        // With a lookup result held, both ubigeo ids on the person are replaced by
                        // those that UbigeoLeerOblevan returns for m_personareniec's codes.
                        if (m_personareniec != null)
                        {
                            md2 = Globales.ServicioRemoto.UbigeoLeerOblevan(m_personareniec.IdUbigeoNacimiento);
                            md1 = Globales.ServicioRemoto.UbigeoLeerOblevan(m_personareniec.IdUbigeoDomicilio);
                            m_peruanoOblevan.sidubigeonacimientoreniec = md2.IdUbigeo;
                            m_peruanoOblevan.sidubigeodomicilioreniec = md1.IdUbigeo;
                        }
                    }

                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Selecting from the menu does the same as pressing the accept button.
        /// </summary>
        private void seleccionarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdAceptar_Click(cmdAceptar, new EventArgs());
        }
        /// <summary>
        /// Adjusts the number box to the chosen type. PAS allows letters and numbers. Other types
        /// allow only numbers, with a maximum length from DocumentoMaestro.Longitud, or 25 when
        /// that is null or 0. The branch after it sets MaxLength again, so that later value is the
        /// one that remains.
        /// </summary>
        private void ctlTipoDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctlTipoDocumento.SelectedValue != null)
            {
                bool esPasaporte = true;
                if (ctlTipoDocumento.Items.Count > 0)
                {
                    Documento documento = (Documento)ctlTipoDocumento.SelectedItem;
                    if (documento.IdDocumento == "PAS")
                    {
                        if (BLlamadoDesdeArchivo)
                        {
                            // Only when called from a file is the passport length opened up to 24
                            // here; otherwise the final branch below decides it.
                            ctlNumeroDocumento.MaxLength = 24;//paso numero pasaporte una segunda vez....
                        }
                        //segun consulta.... permite digitar solo letras...letras y caracteres..
                        ctlNumeroDocumento.TipoContenido = TipoContenidoEmum.LetrasyNumeros;
                    }
                    else
                    {
                        esPasaporte = false;
                        int currentLength = ((Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud == null
                                      || Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud == 0
                                      ? 25
                                      : Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud.Value));

                        ctlNumeroDocumento.TipoContenido = TipoContenidoEmum.Numeros;
                        ctlNumeroDocumento.MaxLength = currentLength;
                    }
                }
                // The same Longitud rule is applied again for every type. For example, a type with
                // Longitud null gives 25, and one with Longitud 8 gives 8; the result is also kept
                // in the box's Tag.
                int longitud = ((Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud == null
                                     || Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud == 0
                                     ? 25
                                     : Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud.Value));

                // With the OCR reader checked MaxLength becomes 0. A passport from a file gets 24.
                // Otherwise the box takes the type's length and its text is cleared.
                ctlLeerOCRB.Enabled = true;
                if (ctlLeerOCRB.Checked)
                    ctlNumeroDocumento.MaxLength = 0; //cuando usa el lector los datos firman a presionar aceptar
                else if (BLlamadoDesdeArchivo && esPasaporte)
                    ctlNumeroDocumento.MaxLength = 24; //se agrego esto para no limitar el número de pasaporte en la migración automática
                else
                {
                    ctlNumeroDocumento.MaxLength = longitud;
                    ctlNumeroDocumento.Text = "";
                }

                ctlNumeroDocumento.Tag = longitud;

            }
            else
            {
                // With no selected type, the number box gets length 0 and Tag 0, and the OCR
                // reader is unchecked and disabled.
                ctlTipoDocumento.Text = "";
                ctlNumeroDocumento.MaxLength = 0;
                ctlNumeroDocumento.Tag = 0;
                ctlLeerOCRB.Checked = false;
                ctlLeerOCRB.Enabled = false;
            }
        }
        /// <summary>
        /// Typed text is upper-cased and trimmed, then matched against the DocumentoMaestro keys. A
        /// match selects that document, so typing "pas" selects PAS.
        /// </summary>
        private void ctlTipoDocumento_TextChanged(object sender, EventArgs e)
        {
            if (ctlTipoDocumento.Text.Trim() != "" || (ctlTipoDocumento.SelectedValue != null
                                                       && ctlTipoDocumento.SelectedValue.ToString() != ctlTipoDocumento.Text.Trim()))
            {
                if (Globales.DocumentoMaestro.ContainsKey(ctlTipoDocumento.Text.Trim().ToUpper()))
                    ctlTipoDocumento.SelectedValue = Globales.DocumentoMaestro[ctlTipoDocumento.Text.Trim().ToUpper()].IdDocumento;
            }
        }
        #endregion
    }
}
