/*
 * Validates and fills the fields of the admission expediente form: dates are checked against the
 * date read from Globales.ServicioRemoto, typed codes are looked up in cached lists through
 * MemberMatch filters, and entering a trámite number loads the person, passport and age data or
 * resets the form for a new entry. The form field fechaActu is refreshed by
 * ctlFechaRecibo_Validating and then read by the birth-date and expediente-date checks, so those
 * bounds depend on that handler having run. colCalMig is replaced by the F12 picker and then read
 * by both migratory-quality lookups. The beneficiary grid handlers fill the display cells and the
 * person panel from the bound DetalleExpediente rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Web;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {

        /// <summary>
        /// Checks the receipt date. Blank clears the receipt number fields. Text shorter than the
        /// ten characters of dd/MM/yyyy is replaced by today's date. Unparseable text is cleared. A
        /// valid date is normalized, and then its range is checked according to whether the trámite
        /// type and office require payment.
        /// </summary>
        private void ctlFechaRecibo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Lower bound for any receipt date. The variable is reused below as the out target of
            // TryParse, so the bound is only valid until the first successful TryParse.
            DateTime fEntrada = Convert.ToDateTime("01/01/2000");
            int idTipoTramite = 0;
            int EstadoPago = 0;
            string iDependencia = "";
            // Refreshes the shared server date and drops its time part, so comparisons with the
            // entered date are by day only.
            fechaActu = Globales.ServicioRemoto.FechaActual();
            fechaActu = fechaActu.Date;

            // Si fecha es vacia limpiar campos y salir
            if (this.ctlFechaRecibo.Text.Equals("  /  /"))
            {
                this.ctlNumRecibo.Text = "";
                this.ctlVeriRecibo.Text = "";
                return;
            }

            // Si la fecha esta incompleta mostrar mensaje y colocar la fecha actual
            if (ctlFechaRecibo.Text.Length < 10)
            {
                MessageBox.Show("Fecha de Recibo Invalido", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlFechaRecibo.Text = Convert.ToString(fechaActu);
                return;
            }
            try
            {
                // Round-trips the entered text through the current culture so later checks see a
                // normalized dd/MM/yyyy string. Text that cannot be parsed lands in the catch
                // block below.
                DateTime usrFecha = Convert.ToDateTime(ctlFechaRecibo.Text);
                ctlFechaRecibo.Text = usrFecha.ToString("dd/MM/yyyy");
            }
            catch
            {
                MessageBox.Show("Fecha de Recibo Invalido", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlFechaRecibo.Text = "";
                return;
            }

            // Consultar si el tipo de tramite necesita pagar (ahora = ha pagado)
            //     Obtener IdTipoTramite del Tipo de Tramite Seleccionado
            if (ctlTipoTramite.Text != "")
            {
                MemberMatch<TipoTramite> lsrTipoTramite = new MemberMatch<TipoTramite>();
                // Siglas are compared after right-padding to three characters, so "AB" matches a
                // stored "AB ". When no type matches, Find returns null and the id stays at 0.
                lsrTipoTramite.FindClasses.Add(new FindClass("Sigla", ctlTipoTramite.Text.PadRight(3), TipoComparacion.Igual));
                TipoTramite qTipoTramite = colTipoTramite.Find(lsrTipoTramite.Match);
                if (qTipoTramite != null)
                    idTipoTramite = qTipoTramite.IdTipoTramite;
            }
            else
            {
                // Only a warning: validation continues with idTipoTramite still 0, and that 0 is
                // sent to the payment query.
                MessageBox.Show("Colocar el Tipo de Tramite", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Obtener Dependencia de SIGLA o ID
            MemberMatch<Dependencia> lsrDepOrigen = new MemberMatch<Dependencia>();
            // Both the IdDependencia and the Sigla conditions are added, with codes padded to
            // three characters. Find returns null when nothing matches, and the office id then
            // stays empty.
            lsrDepOrigen.FindClasses.Add(new FindClass("IdDependencia", ctlDepOrigenCod.Text.PadRight(3), TipoComparacion.Igual));
            lsrDepOrigen.FindClasses.Add(new FindClass("Sigla", ctlDepOrigenCod.Text.PadRight(3), TipoComparacion.Igual));
            Dependencia qDependencia = this.ListDependencia.Find(lsrDepOrigen.Match);
            if (qDependencia != null)
                iDependencia = qDependencia.IdDependencia;

            // Consultar si el Tramite Necesita Pagar y segun eso validar la fecha
            EstadoPago = Globales.ServicioRemoto.PagoHabilitacionDiasPosteriorLeer(idTipoTramite, iDependencia);
            if (EstadoPago == 1) //Pagar
            {
                try
                {
                    // The comparison runs before TryParse, so fEntrada still holds 01/01/2000
                    // here. Once TryParse succeeds, fEntrada holds the entered date instead.
                    if (DateTime.Parse(this.ctlFechaRecibo.Text).Date < fEntrada)
                    {
                        MessageBox.Show("Fecha De Recibo Incorrecta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        this.ctlFechaRecibo.Text = "";
                        this.ctlFechaRecibo.Focus();
                    }
                    else if (DateTime.TryParse(this.ctlFechaRecibo.Text, out fEntrada))
                    {
                        // In the payment branch the date is rewritten in the culture's short date
                        // format, while the other branch writes dd/MM/yyyy explicitly.
                        this.ctlFechaRecibo.Text = fEntrada.ToShortDateString();
                    }
                    else
                    {
                        MessageBox.Show("Fecha De Recibo Incorrecta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        this.ctlFechaRecibo.Text = "";
                        this.ctlFechaRecibo.Focus();
                    }
                }
                catch (Exception ex)
                {
                    // After the exception is handed to SimException.LanzarError, the field is
                    // emptied so an invalid value is not left in it.
                    SimException.LanzarError(ex);
                    this.ctlFechaRecibo.Text = "";
                    return;
                }
            }
            else // no pagar
            {
                try
                {
                    // Both bounds apply here. For example, with today 10/05/2024, the date
                    // 11/05/2024 is rejected and 09/05/2024 is accepted and reformatted.
                    if (DateTime.Parse(this.ctlFechaRecibo.Text).Date < fEntrada || DateTime.Parse(this.ctlFechaRecibo.Text).Date > fechaActu)
                    {
                        MessageBox.Show("Fecha De Recibo Incorrecta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        this.ctlFechaRecibo.Text = "";
                        this.ctlFechaRecibo.Focus();
                    }
                    else if (DateTime.TryParse(this.ctlFechaRecibo.Text, out fEntrada))
                    {
                        this.ctlFechaRecibo.Text = fEntrada.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        MessageBox.Show("Fecha De Recibo Incorrecta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        this.ctlFechaRecibo.Text = "";
                        this.ctlFechaRecibo.Focus();
                    }
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                    this.ctlFechaRecibo.Text = "";
                    return;
                }
            }
        }

        /// <summary>
        /// Runs after validation has passed. A code with no matching country description, which is
        /// filled elsewhere, is treated as an unknown country, and the code is cleared.
        /// </summary>
        private void ctlLugarNacimiento_Validated(object sender, System.EventArgs e)
        {
            if (this.ctlLugarNacimientoDescripcion.Text == "" && this.ctlLugarNacimiento.Text != "")
            {
                MessageBox.Show("Pais Incorrecto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ctlLugarNacimiento.Text = "";
            }
        }

        /// <summary>
        /// Accepts only an empty field, F or M. Any other value sets e.Cancel, which keeps focus in
        /// the field. On acceptance, any value other than F, including an empty field, labels the
        /// sex as Masculino.
        /// </summary>
        private void ctlSexo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.ctlSexo.Text != "" && this.ctlSexo.Text != "F" && this.ctlSexo.Text != "M")
            {
                MessageBox.Show("Sexo Inválido. [F] = Femenino [M] = Masculino", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;
                this.lblDescSexo.Text = "";
                return;
            }
            else
            {
                this.lblDescSexo.Text = this.ctlSexo.Text == "F" ? "Femenino" : "Masculino";
            }
        }

        /// <summary>
        /// Accepts birth dates from 01/01/1900 up to fechaActu, the server date stored when the
        /// receipt date was last validated. An accepted date also fills ctlEdad.
        /// </summary>
        private void ctlBenFechaNac_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DateTime fEntrada = Convert.ToDateTime("01/01/1900");
            if (this.ctlBenFechaNac.Text.Equals("  /  /"))
                return;
            try
            {
                //Si la fecha es mayor a la fecha actual mostrar mensaje de error
                //y Limpiar el campo hasta que ponga la fecha correcta
                if (DateTime.Parse(this.ctlBenFechaNac.Text).Date < fEntrada || DateTime.Parse(this.ctlBenFechaNac.Text).Date > fechaActu)
                {
                    MessageBox.Show("Fecha de Nacimineto Inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ctlBenFechaNac.Text = "";
                    this.ctlBenFechaNac.Focus();
                }
                else if (DateTime.TryParse(this.ctlBenFechaNac.Text, out fEntrada))
                {
                    this.ctlBenFechaNac.Text = fEntrada.ToShortDateString();
                    // The age is computed from the reformatted text by parsing it again, so it
                    // relies on ToShortDateString producing text that DateTime.Parse reads back in
                    // the same culture.
                    this.ctlEdad.Text = Funciones.CalcularEdad(DateTime.Parse(this.ctlBenFechaNac.Text).Date, fechaActu).ToString();
                }
                else
                {
                    MessageBox.Show("Fecha De Nacimiento Incorrecta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.ctlBenFechaNac.Text = "";
                    this.ctlEdad.Text = "";
                    this.ctlBenFechaNac.Focus();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                this.ctlBenFechaNac.Text = "";
            }
        }

        /// <summary>
        /// Checks the description field, not the typed code. An empty description, which means no
        /// office was resolved elsewhere, clears the code and returns focus to it without
        /// cancelling the event.
        /// </summary>
        private void ctlDepOrigenCod_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.ctlDepOrigen.Text == "")
            {
                MessageBox.Show("No existe dependencia", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.ctlDepOrigenCod.Text = "";
                this.ctlDepOrigenCod.Focus();
            }
        }

        /// <summary>
        /// Blank input clears the description and passes. Otherwise the trimmed code must match an
        /// active entry in colCalMig, or the event is cancelled and focus stays in the field.
        /// </summary>
        private void ctlCalMig_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (this.ctlCalMig.Text.Trim() == "")
            {
                this.ctlDesCalMig.Text = "";
                return;
            }

            MemberMatch<CalidadMigratoria> lsrCalMigra = new MemberMatch<CalidadMigratoria>();
            lsrCalMigra.FindClasses.Add(new FindClass("Sigla", this.ctlCalMig.Text.Trim(), TipoComparacion.Igual));
            lsrCalMigra.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));

            CalidadMigratoria qCalMigra = this.colCalMig.Find(lsrCalMigra.Match);

            if (qCalMigra != null)
            {
                this.ctlDesCalMig.Text = qCalMigra.Descripcion;
            }
            else
            {
                MessageBox.Show("Código de Calidad Migratoria Inválido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;
                this.ctlDesCalMig.Text = "";
            }
        }

        private void ctlFecExp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The date is compared by day against fechaActu. The message and Focus call do not set
            // e.Cancel, so the value stays as typed. Text that DateTime.Parse cannot read makes it
            // throw here.
            if (DateTime.Parse(this.ctlFecExp.Text).Date > fechaActu)
            {
                MessageBox.Show("Fecha De Expediente no puede ser \r\n mayor a Fecha de Emisión.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.ctlFecExp.Focus();
                return;
            }
        }

        /// <summary>
        /// Runs once the description field has passed validation. An empty description means the
        /// code was not found, so the code is cleared and focused again.
        /// </summary>
        private void ctlDesCalMig_Validated(object sender, System.EventArgs e)
        {
            if (this.ctlDesCalMig.Text == "")
            {
                MessageBox.Show("Calidad Migratoria No Existe!!!", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ctlCalMig.Text = "";
                this.ctlCalMig.Focus();
            }
        }

        /// <summary>
        /// Sets the maximum length of the document number from the document master and clears the
        /// person panel whenever a new document type is chosen.
        /// </summary>
        private void ctlTipoDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctlTipoDocumento.SelectedValue != null)
            {
                // The || chain is the whole condition of the ?: operator. A null or zero Longitud,
                // or the type PAS, gives 18; otherwise the configured length is used. For example,
                // a type with Longitud 8 allows 8 characters, and PAS with Longitud 9 still allows
                // 18. The null test comes first, so .Value is never read on a null Longitud.
                int longitud = Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud == null || Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud.Value == 0 ||
                               ctlTipoDocumento.SelectedValue.ToString() == "PAS" ? 18 : Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud.Value;
                ctlNumeroDocumento.MaxLength = longitud;
                LimpiarDatosPersona();
            }
        }

        /// <summary>
        /// Changing the representative's document type clears the number, birthplace and
        /// nationality that belonged to the previous type.
        /// </summary>
        private void ctlTipoDocumentoRep_SelectedIndexChanged(object sender, EventArgs e)
        {
            ctlNumeroDocumentoRep.Text = "";
            ctlLugarNacimientoRep.Text = "";
            lblNacionalidad.Text = "";
        }

        // carga de etapas
        private void CargarEtapas()
        {
            // Loads the stages of the trámite shown in lblNumTram into the binding source and the
            // grid, which share one list, and keeps the last entry as m_etapaActual. With no
            // number the list stays empty and m_etapaActual keeps its previous value.
            try
            {
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                if (m_listaEtapaTramite != null)
                {
                    if (lblNumTram.Text != "")
                    {
                        m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(lblNumTram.Text);
                        this.EtapasBindingSource.DataSource = m_listaEtapaTramite;
                        this.gridEtapasTramite02.DataSource = m_listaEtapaTramite;
                    }
                    if (m_listaEtapaTramite.Count > 0)
                        m_etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }

        /// <summary>
        /// Loads a trámite by its number. If it has a person, the person's names, sex, nationality,
        /// migratory quality, observations, passport and age are filled in and the payment,
        /// guarantor and observation groups are locked. Otherwise, or when no number is given, the
        /// form is reset to the new state N with empty person fields and those groups unlocked.
        /// </summary>
        private void CargarNombreTram()
        {
            if (lblNumTram.Text.Length > 0)
            {
                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);

                // A trámite counts as found only when the record returned by the service has a
                // non-empty IdPersona. The service result is read without a null check.
                bool existeTramite = m_tramiteInm.IdPersona != Guid.Empty;
                if (existeTramite)
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                    ctlApellidoPaterno.Text = m_persona.ApellidoPaterno;
                    ctlApellidoMaterno.Text = m_persona.ApellidoMaterno;
                    ctlNombres.Text = m_persona.Nombre;

                    // Any stored sex other than F is shown as M, so the field always holds one of
                    // the two values that ctlSexo_Validating accepts.
                    ctlSexo.Text = m_persona.Sexo == "F" ? "F" : "M";
                    lblDescSexo.Text = m_persona.Sexo == "F" ? "Femenino" : "Masculino";

                    cmdCalMigDes.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                    ctlLugarNacimiento.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais;
                    ctlLugarNacimientoDescripcion.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                    cmdCalMigId.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                    cmdCalMigDes.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                    ctlObservaciones.Text = m_tramiteInm.Observaciones;

                    // The first entry of the movement list requested with count 1 is read in full
                    // with MovMigraLeer, and its document number is the second passport source
                    // below.
                    m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                    MovMigra movmigra;
                    string numero;
                    if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                    {
                        numero = (m_movmigraLista[0].IdMovMigratorio);
                        movmigra = Globales.ServicioRemoto.MovMigraLeer(numero);
                    }
                    else
                    {
                        movmigra = null;
                    }

                    List<DocPersona> colDocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
                    if (colDocPersona != null && colDocPersona.Count > 0)
                    {
                        // Every active PAS document overwrites the previous one, so the last
                        // active passport in the list wins.
                        foreach (DocPersona docPersona in colDocPersona)
                        {
                            if (docPersona.IdDocumento == "PAS" && docPersona.Activo)
                            {
                                cmdPasaporte.Text = docPersona.Numero;
                            }
                        }

                        // Fallback order when no active passport was found: document number of the
                        // latest movement, then UltimoPasaporte, then the placeholder of five
                        // dashes.
                        if (cmdPasaporte.Text == null || cmdPasaporte.Text == "" || cmdPasaporte.Text == "-----")
                        {
                            if (movmigra != null)
                            {
                                cmdPasaporte.Text = movmigra.NumeroDoc;
                            }
                            else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                            {
                                cmdPasaporte.Text = m_persona.UltimoPasaporte;
                            }
                            else cmdPasaporte.Text = "-----";
                        }

                        // If the field still holds the placeholder, the last active non-PAS
                        // document replaces it. The five-dash value therefore stays only when the
                        // person has no active document at all.
                        if (cmdPasaporte.Text == null || cmdPasaporte.Text == "" || cmdPasaporte.Text == "-----")
                        {
                            foreach (DocPersona docPersona in colDocPersona)
                            {
                                if (docPersona.IdDocumento != "PAS" && docPersona.Activo)
                                {
                                    cmdPasaporte.Text = docPersona.Numero;
                                }
                            }
                        }

                    }
                    else if (movmigra != null)
                    {
                        cmdPasaporte.Text = movmigra.NumeroDoc;
                    }
                    else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                    {
                        cmdPasaporte.Text = m_persona.UltimoPasaporte;
                    }
                    else cmdPasaporte.Text = "------";

                    // Writes the birth date as dd/MM/yyyy, then parses it back in the current
                    // culture. If parsing fails, ctlEdad is left unchanged.
                    ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToString("dd/MM/yyyy");
                    DateTime fEntrada;
                    DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;
                    int iEdad;
                    if (DateTime.TryParse(this.ctlBenFechaNac.Text, out fEntrada))
                    {
                        iEdad = Funciones.CalcularEdad(fEntrada, fechaActual);

                        // An age of zero or less is shown as the padded text " 0 ".
                        if (iEdad > 0)
                        {
                            ctlEdad.Text = iEdad.ToString();
                        }
                        else
                        {
                            ctlEdad.Text = " 0 ";
                        }
                    }
                }
                else
                {
                    //Si el numero de tramite no existe
                    //Limpiar campos
                    LimpiarControles();
                    // The trámite number was not found: the form is reset for a new expediente,
                    // with today's receipt date and focus on the trámite type. The person fields
                    // are blanked after the reset.
                    InicializarVariables();
                    InicializarGridRequisito();
                    this.gridTodos.DataSource = null;
                    lblCant.Text = this.gridTodos.RowCount.ToString();
                    m_estado = "N";
                    Habilitar(true);
                    cargarDependencias();
                    ctlFechaRecibo.Text = fechaActu.ToShortDateString();
                    ctlTipoTramite.Focus();
                    cargarPagos();

                    ctlApellidoPaterno.Text = "";
                    ctlApellidoMaterno.Text = "";
                    ctlNombres.Text = "";

                    ctlSexo.Text = "";
                    lblDescSexo.Text = "";

                    cmdCalMigDes.Text = "";
                    ctlLugarNacimiento.Text = "";
                    ctlLugarNacimientoDescripcion.Text = "";
                    cmdCalMigId.Text = "";
                    cmdCalMigDes.Text = "";
                    cmdPasaporte.Text = "";
                    ctlBenFechaNac.Text = "";
                    ctlEdad.Text = "";
                }
                // A loaded trámite locks payment, guarantor and observation data and the
                // expediente date. A number that was not found unlocks them.
                this.grupoPago.Enabled = !existeTramite;
                this.grupoGarRep.Enabled = !existeTramite;
                this.grupoObservacion.Enabled = !existeTramite;
                this.ctlFecExp.Enabled = !existeTramite;
            }
            else
            {
                // An empty trámite number gives the same reset as an unknown one, with the groups
                // explicitly unlocked.
                LimpiarControles();
                InicializarVariables();
                InicializarGridRequisito();
                this.gridTodos.DataSource = null;
                lblCant.Text = this.gridTodos.RowCount.ToString();
                m_estado = "N";
                Habilitar(true);
                cargarDependencias();
                ctlFechaRecibo.Text = fechaActu.ToShortDateString();
                ctlTipoTramite.Focus();
                cargarPagos();

                ctlApellidoPaterno.Text = "";
                ctlApellidoMaterno.Text = "";
                ctlNombres.Text = "";

                ctlSexo.Text = "";
                lblDescSexo.Text = "";

                cmdCalMigDes.Text = "";
                ctlLugarNacimiento.Text = "";
                ctlLugarNacimientoDescripcion.Text = "";
                cmdCalMigId.Text = "";
                cmdCalMigDes.Text = "";
                cmdPasaporte.Text = "";
                ctlBenFechaNac.Text = "";
                ctlEdad.Text = "";
                this.grupoPago.Enabled = true;
                this.grupoGarRep.Enabled = true;
                this.grupoObservacion.Enabled = true;
                this.ctlFecExp.Enabled = true;
            }

        }

        /// <summary>
        /// Entering a row shows that beneficiary in the person panel and enables edit and delete.
        /// With no current row, the panel is cleared instead.
        /// </summary>
        private void grdBeneficiario_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdBeneficiario.CurrentRow != null)
            {
                MostrarDatosBenef(e.RowIndex);
                ctlModificar.Enabled = true;
                cmdEliminar.Enabled = true;
            }
            else LimpiarDatosPersona();
        }

        private void grdBeneficiario_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Fills the display-only nationality and quality cells of each new row from the master
            // tables. For example, three rows added at index 5 fill rows 5, 6 and 7.
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow fila = grdBeneficiario.Rows[e.RowIndex + i];
                string codPais = ((Torbeto.Sim.Entidad.DetalleExpediente)fila.DataBoundItem).IdPaisNacionalidad;
                // Reads IdCalidad.Value directly, so each bound DetalleExpediente is expected to
                // carry a quality id.
                int calidad = ((Torbeto.Sim.Entidad.DetalleExpediente)fila.DataBoundItem).IdCalidad.Value;
                fila.Cells["Nacionalidad"].Value = Globales.PaisMaestro[codPais].Nacionalidad;
                fila.Cells["Calidad"].Value = Globales.CalidadMigratoriaMaestro[calidad].Descripcion;

            }
        }

        /// <summary>
        /// Printing of the attached documents is delegated entirely to ImprimirDocAdjuntos.
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            ImprimirDocAdjuntos();
        }

        /// <summary>
        /// Marks or clears every requirement row at once. The checkbox cells receive the strings
        /// "1" or "0", not booleans.
        /// </summary>
        private void chkReq_CheckedChanged(object sender, EventArgs e)
        {
            String val;
            if (chkReq.Checked)
                val = "1";
            else
                val = "0";
            for (int i = 0; i < gridTodos.RowCount; i++)
            {
                gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value = val;
            }
        }

        /// <summary>
        /// Looks up the typed code among the active qualities as it changes. A match stores
        /// IdCalidad in Tag, shows the description and reloads the requirement grid; no match sets
        /// Tag to an empty string and clears the description.
        /// </summary>
        private void ctlCalMig_TextChanged(object sender, EventArgs e)
        {
            if (ctlCalMig.Text == "")
            {
                ctlDesCalMig.Text = "";
                return;
            }
            if (ctlCalMig.Text != "")
            {
                // Filtarcion de calidad migratoria por numero de requerimientos.
                MemberMatch<CalidadMigratoria> lsrCalMigra = new MemberMatch<CalidadMigratoria>();
                // PadRight(1) leaves any non-empty code unchanged, so here the code is compared as
                // typed, without the trimming that ctlCalMig_Validating applies.
                lsrCalMigra.FindClasses.Add(new FindClass("Sigla", ctlCalMig.Text.PadRight(1), TipoComparacion.Igual));
                // filtrar por activo de Calidad Migratoria
                lsrCalMigra.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                lsrCalMigra.UnionType = TipoUnion.All;
                CalidadMigratoria qCalMigra = colCalMig.Find(lsrCalMigra.Match);

                if (qCalMigra != null)
                {
                    ctlCalMig.Tag = qCalMigra.IdCalidad;
                    ctlDesCalMig.Text = qCalMigra.Descripcion;
                    InicializarGridRequisito();
                    CargarReq();
                    ctlCalMig.Focus();
                }
                else
                {
                    ctlCalMig.Tag = "";
                    ctlDesCalMig.Text = "";
                }
            }
        }

        /// <summary>
        /// F12 opens a picker of the qualities that have requirements for the selected trámite
        /// type. The result replaces colCalMig, so later lookups in the Validating and TextChanged
        /// handlers search only this filtered list.
        /// </summary>
        private void ctlCalMig_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // Casts ctlTipoTramite.Tag to int, so a trámite type must have been chosen, with
                // its id stored in Tag, before F12 is pressed.
                colCalMig = Globales.ServicioRemoto.CalidadMigratoriaListarPorRequisito((int)ctlTipoTramite.Tag);
                // filtrar por activo de Calidad Migratoria
                MemberMatch<CalidadMigratoria> lsrCalMigra = new MemberMatch<CalidadMigratoria>();
                lsrCalMigra.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                lsrCalMigra.UnionType = TipoUnion.All;
                colCalMig = colCalMig.FindAll(lsrCalMigra.Match);
                // When no active quality remains, the user is told and no picker opens. colCalMig
                // has already been replaced by the empty list.
                if (colCalMig.Count == 0)
                {
                    MessageBox.Show("No Exite Calidad Migratoria con Requerimientos \r\n para este Tipo de Trámite", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                FrmLista<CalidadMigratoria> objLista = new FrmLista<CalidadMigratoria>(colCalMig, "Calidad Migratoria");
                objLista.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                objLista.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                objLista.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Tipo", 50, 2));

                // On OK, the chosen quality fills the code, Tag and description, and its
                // requirements are loaded. Cancel leaves the fields untouched.
                if (objLista.ShowDialog() == DialogResult.OK)
                {
                    ctlCalMig.Text = objLista.Result.Sigla;
                    ctlCalMig.Tag = objLista.Result.IdCalidad;
                    ctlDesCalMig.Text = objLista.Result.Descripcion;
                    CargarReq();
                    ctlCalMig.Focus();
                }
                // A form shown with ShowDialog is not disposed when it closes, so the picker is
                // disposed here after its Result has been read.
                objLista.Dispose();
            }
        }

        private void eliminarExpedienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when the requirement grid has no rows.
            if (gridTodos.RowCount == 0) return;
            if (gridTodos.RowCount == 0)
            {
                MessageBox.Show("No Hay Requisitos para Eliminar", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DocumentoAdjunto m_DocAdjunto = new DocumentoAdjunto();
        }
    }
}
