/*
 * Collects a health-and-contact survey for one traveller before a migration movement is completed,
 * and sends it to the remote service. The caller passes the traveller, movement data and an
 * optional pre-registration through AsignaVariables; on Load, CargaDatosIniciales fills the header
 * and picks one of two address modes. With no pre-registration, the address is built from the
 * via/zone combos and part fields, and a ubigeo is required. With a pre-registration, only the
 * free-text address box is used. In both modes, Guardar validates, posts the survey plus visited
 * countries, may post a second contact-update record and print a report, then closes the form.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using System.Collections.Generic;
namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmEncuesta : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced by AsignaVariables; the default empty instance only holds until that call, so
        /// AsignaVariables must run before Load reads it.
        /// </summary>
        Peruano oPeruano = new Peruano();
        /// <summary>
        /// A new list built from the master dictionary's values, searched locally by the
        /// country-code TextChanged handler and by the picker dialog.
        /// </summary>
        List<Pais> m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
        /// <summary>
        /// Fetched from the remote service once, when the form is constructed, and used for both
        /// ubigeo lookup and the ubigeo picker, so that call happens before InitializeComponent.
        /// </summary>
        List<Ubigeo> m_ubigeo = Globales.ServicioRemoto.UbigeoListarConsolidado();

        string sIdMovMigratorio = "";
        string sVuelo = "";
        string sProcedencia = "";
        string sFecha = "";
        string sTipoMovimiento = "";

        /// <summary>
        /// Null means "no pre-registration" and selects the structured-address mode. If
        /// AsignaVariables is never called, this non-null default makes the form behave as
        /// pre-registered.
        /// </summary>
        PreRegistro oPreRegistro = new Entidad.PreRegistro();

        /// <summary>
        /// Read at construction; it forms part of the parameter key that decides whether the report
        /// is printed after saving.
        /// </summary>
        string sModulo = Globales.IdModulo;

        public FrmEncuesta()
        {
            InitializeComponent();
        }

        private void RbNegativo01_CheckedChanged(object sender, EventArgs e)
        {
            DgConocido.Rows.Clear();
        }

        private void FrmEncuesta_Load(object sender, EventArgs e)
        {
            CargaDatosIniciales();
        }

        private void RbNegativo02_CheckedChanged(object sender, EventArgs e)
        {
            DgConocido.Rows.Clear();
        }

        private void BtnSalir_Click(object sender, EventArgs e)
        {
            // Closes without saving only after the user answers Yes; No leaves every entered value
            // in place.
            if (MessageBox.Show("¿Desea salir sin completar la encuesta?", "Nota Informativa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Funciones.CerrarFormulario(this);
            }
        }

        /// <summary>
        /// Binds a combo to the remote list for sTipo ("01" via, "02" zone in CargaDatosIniciales).
        /// The value column name is built by appending sTipoCombo, so "Via" gives nIdTipoVia and
        /// "Zona" gives nIdTipoZona.
        /// </summary>
        private void CargaTipoViaZona(ComboBox ComboViaViajero, string sTipo, string sTipoCombo)
        {
            TipoZonaVia oTipo = new TipoZonaVia();
            List<TipoZonaVia> Objeto = new List<TipoZonaVia>();
            try
            {
                oTipo.sTipo = sTipo;

                Objeto = Globales.ServicioRemoto.ListaTipoViaZona(oTipo);

                // ValueMember and DisplayMember are set before DataSource so the binding uses
                // these properties when it is attached; GeneraEncuesta later reads SelectedValue
                // as the numeric id.
                ComboViaViajero.ValueMember = "nIdTipo" + sTipoCombo;
                ComboViaViajero.DisplayMember = "sDescripcion";
                ComboViaViajero.DataSource = Objeto;
            }
            catch (Exception ex)
            {
                // Any service or binding error goes to the shared error handler, leaving the combo
                // unbound and empty.
                SimException.LanzarError(ex);
            }
            finally
            {
                Objeto = null;
            }
        }

        /// <summary>
        /// These KeyDown handlers form an Enter-key chain: Tipo Vía → Nombre Vía → Número →
        /// Interior → Piso → Nombre Zona → Mz → Lote → Km → Email → Celular → País Escala. The
        /// combos have TabStop off, so Enter is the way forward from them.
        /// </summary>
        private void CboTipoViaViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtNombreViaViajero.Focus();
            }
        }

        private void TxtNombreViaViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtNumeroViajero.Focus();
            }
        }

        private void TxtNumeroViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtInteriorViajero.Focus();
            }
        }

        private void TxtInteriorViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtPisoViajero.Focus();
            }
        }

        /// <summary>
        /// Jumps past the zone-type combo straight to the zone name, so the zone type keeps
        /// whatever item is already selected unless the user picks it by mouse.
        /// </summary>
        private void TxtPisoViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtNombreZonaViajero.Focus();
            }
        }

        private void CboTipoZonaViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtNombreZonaViajero.Focus();
            }
        }

        private void TxtNombreZonaViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtMzViajero.Focus();
            }
        }

        private void TxtKmViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtEmail.Focus();
            }
        }

        private void TxtMzViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtLoteViajero.Focus();
            }
        }

        private void TxtLoteViajero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtKmViajero.Focus();
            }
        }

        private void DgConocido_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key removes the highlighted country row; the count check stops a RemoveAt
            // on an empty grid. Because AllowUserToDeleteRows is off, this is the way to undo an
            // added country.
            if (DgConocido.Rows.Count > 0 && e.KeyCode == Keys.Delete)
            {
                DgConocido.Rows.RemoveAt(DgConocido.CurrentRow.Index);
            }
        }

        private void TxtEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtCelular.Focus();
            }
        }

        private void TxtCelular_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtPaisOrigen.Focus();
            }
        }

        private void BtnGuarda_Click(object sender, EventArgs e)
        {
            GeneraEncuesta();
        }

        private void BtnAgregar_Click(object sender, EventArgs e)
        {
            AgregaPaisVisitado();
        }

        /// <summary>
        /// Live lookup while typing a country code in the cached list. On a match, the label shows
        /// the name, the label Tag holds CodigoIsoII and the textbox Tag holds IdPais; a partial or
        /// unknown code clears them.
        /// </summary>
        private void TxtPaisOrigen_TextChanged(object sender, EventArgs e)
        {
            if (TxtPaisOrigen.Text.Trim() == "")
            {
                LblPaisOrigen.Text = "";
                LblPaisOrigen.Tag = "";
            }
            else
            {
                MemberMatch<Pais> member = new MemberMatch<Pais>();
                // Matches on IdPais with the trimmed text; with MaxLength 3, a full code is needed
                // before a match can occur.
                member.FindClasses.Add(new FindClass("IdPais", TxtPaisOrigen.Text.Trim()));
                Pais oPais = m_colPaises.Find(member.Match);

                if (oPais != null)
                {
                    LblPaisOrigen.Text = oPais.Nombre;
                    LblPaisOrigen.Tag = oPais.CodigoIsoII;
                    TxtPaisOrigen.Tag = oPais.IdPais;
                }
                else
                {
                    LblPaisOrigen.Text = "";
                    LblPaisOrigen.Tag = "";
                    TxtPaisOrigen.Tag = "";
                }
            }
        }

        private void TxtPaisOrigen_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:

                    // Enter opens the picker only when the configuration flag is on and the box is
                    // empty; F12 always opens it. Mode "02" shows the country name rather than the
                    // nationality.
                    if (Configuracion.stMMRSelNacionalidad && TxtPaisOrigen.Text.Trim() == "")
                        PaisNacionalidadLista("02");
                    break;

                case Keys.F12:

                    PaisNacionalidadLista("02");
                    break;
            }
        }

        /// <summary>
        /// Same lookup pattern as the country code, against the ubigeo list. LblUbigeo.Text being
        /// non-empty is what ValidaEncuesta later checks, so only a code that resolves here (or
        /// through the picker) passes validation.
        /// </summary>
        private void TxtUbigeo_TextChanged(object sender, EventArgs e)
        {
            if (TxtUbigeo.Text.Trim() == "")
            {
                LblUbigeo.Text = "";
                LblUbigeo.Tag = "";
            }
            else
            {
                MemberMatch<Ubigeo> member = new MemberMatch<Ubigeo>();
                member.FindClasses.Add(new FindClass("IdUbigeo", TxtUbigeo.Text.Trim()));
                Ubigeo oUbigeo = m_ubigeo.Find(member.Match);

                if (oUbigeo != null)
                {
                    LblUbigeo.Text = oUbigeo.Nombre;
                    LblUbigeo.Tag = oUbigeo.IdUbigeo;
                    TxtUbigeo.Tag = oUbigeo.IdUbigeo;
                }
                else
                {
                    LblUbigeo.Text = "";
                    LblUbigeo.Tag = "";
                    TxtUbigeo.Tag = "";
                }
            }
        }

        private void TxtUbigeo_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // An empty box plus Enter, or F12 at any time, opens the ubigeo picker; a
                    // typed code relies on TextChanged alone.
                    if (TxtUbigeo.Text.Trim() == "")
                        UbigeoLista("01");
                    break;

                case Keys.F12:
                    UbigeoLista("01");
                    break;
            }
        }

        private void TxtDireccionFinal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TxtEmail.Focus();
            }
        }
        #region "Metodos Publicos"

        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields. Passing null
        /// for oPreregistro selects the structured-address mode.
        /// </summary>
        public void AsignaVariables(Peruano oTemporal, String sTIdMovMigratorio, String sTVuelo, String sTProcedencia, String sTFecha, String m_Tipo, PreRegistro oPreregistro)
        {
            oPeruano = oTemporal;
            sIdMovMigratorio = sTIdMovMigratorio;
            sVuelo = sTVuelo;
            sProcedencia = sTProcedencia;
            sFecha = sTFecha;
            sTipoMovimiento = m_Tipo;
            oPreRegistro = oPreregistro;
        }

        public void CargaDatosIniciales()
        {
            // Fills the read-only header from the traveller; LblPais.Tag keeps the nationality id
            // for the fingerprint lookup in GeneraReporte.
            LblNombreCompleto.Text = oPeruano.Nombre + " " + oPeruano.ApellidoPaterno + " " + oPeruano.ApellidoMaterno;
            LblNacimiento.Text = oPeruano.FechaNacimiento.ToShortDateString();
            LblPais.Tag = oPeruano.IdPaisNacionalidad;
            // One remote call per load to turn the nationality id into its display text.
            LblPais.Text = Globales.ServicioRemoto.PaisLeer(oPeruano.IdPaisNacionalidad).Nacionalidad;
            LblIdDocumento.Text = oPeruano.IdDocViaje;
            LblDocumento.Text = oPeruano.NumDocIdentidad;
            // Without a pre-registration, the via and zone combos are loaded and the free-text
            // address is disabled. With one, the structured fields are disabled, the free-text box
            // is enabled, and it and the contact fields are prefilled. The ubigeo box stays
            // enabled in both modes.
            if (oPreRegistro == null)
            {
                CargaTipoViaZona(CboTipoViaViajero, "01", "Via");
                CargaTipoViaZona(CboTipoZonaViajero, "02", "Zona");
                TxtDireccionFinal.Enabled = false;
            }
            else
            {
                // Replaces the "SIN PRE-REGISTRO" caption with the pre-registration number.
                LblPreRegistro.Text = Convert.ToString(oPreRegistro.nIdPreRegistroViaje);
                TxtDireccionFinal.Text = oPreRegistro.sDireccionAlojamiento;
                TxtCelular.Text = oPreRegistro.sNumeroCelular;
                TxtEmail.Text = oPreRegistro.sEmail;
                CboTipoViaViajero.Enabled = false;
                CboTipoZonaViajero.Enabled = false;
                TxtNumeroViajero.Enabled = false;
                TxtInteriorViajero.Enabled = false;
                TxtPisoViajero.Enabled = false;
                TxtMzViajero.Enabled = false;
                TxtKmViajero.Enabled = false;
                TxtLoteViajero.Enabled = false;
                TxtNombreViaViajero.Enabled = false;
                TxtNombreZonaViajero.Enabled = false;
                TxtDireccionFinal.Enabled = true;
            }
        }

        /// <summary>
        /// Builds a one-line address by appending each non-empty part with its prefix. Example:
        /// sVia " AV. LIMA", sNumero "123", sPiso "2", sZona "URB. SOL" gives " AV. LIMA - N° 123 -
        /// Piso 2 URB. SOL". Blank parts add nothing, except sZona, which always gets a leading
        /// space.
        /// </summary>
        private String CalculaDireccion(String sVia, String sZona, String sNumero, String sInterior, String sPiso, String sMz, String sLote, String sKm)
        {
            String sDireccion = "";

            sNumero = sNumero == "" ? "" : " - N° " + sNumero;
            sInterior = sInterior == "" ? "" : " - Int. " + sInterior;
            sPiso = sPiso == "" ? "" : " - Piso " + sPiso;
            sMz = sMz == "" ? "" : " - Mz. " + sMz;
            sLote = sLote == "" ? "" : " - Lt. " + sLote;
            sKm = sKm == "" ? "" : " - Km. " + sKm;
            // When the caller passes an empty zone, this still appends a single space, so the
            // result then ends in a space.
            sZona = " " + sZona;

            sDireccion = sVia + sNumero + sInterior + sPiso + sMz + sLote + sKm + sZona;

            return sDireccion;
        }

        /// <summary>
        /// Checks rules in order and stops at the first failure, showing one warning and returning
        /// false. The address rule depends on the mode, and at least one visited country is always
        /// required.
        /// </summary>
        private bool ValidaEncuesta()
        {
            bool ok = true;

            if (oPreRegistro == null)
            {
                if (TxtNombreViaViajero.Text.Trim() == "")
                {
                    MessageBox.Show("Deberá registrar la dirección del viajero", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ok = false;
                    return ok;
                }

                // Tests the resolved ubigeo name rather than the typed code, so an unresolved code
                // counts as missing.
                if (LblUbigeo.Text == "")
                {
                    MessageBox.Show("Deberá seleccionar el ubigeo del viajero", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ok = false;
                    return ok;
                }
            }
            else
            {
                if (TxtDireccionFinal.Text.Trim() == "")
                {
                    MessageBox.Show("Deberá registrar la dirección del viajero", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ok = false;
                    return ok;
                }
            }

            if (DgConocido.RowCount == 0)
            {
                MessageBox.Show("Deberá registrar por lo menos 1 país", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ok = false;
                return ok;
            }
            return ok;
        }

        private void GeneraEncuesta()
        {

            try
            {
                // Nothing is sent unless validation passes; the warning has already been shown by
                // ValidaEncuesta.
                if (!ValidaEncuesta())
                    return;

                Encuesta beEncuesta = new Encuesta();

                // The zone part is empty when no zone name was typed, so the combo's current text
                // is not put into the address on its own.
                String sZona = TxtNombreZonaViajero.Text.Trim() == "" ? "" : (CboTipoZonaViajero.Text + " " + TxtNombreZonaViajero.Text.Trim());
                String sVia = " " + CboTipoViaViajero.Text + " " + TxtNombreViaViajero.Text.Trim();

                // Type "01" marks the full survey record; ActualizaObservacionMovimientoMigratorio
                // sends type "02" through the same service method.
                beEncuesta.sTipo = "01";
                beEncuesta.sNombre = oPeruano.Nombre;
                beEncuesta.sApellido = oPeruano.ApellidoPaterno + " " + oPeruano.ApellidoMaterno;
                beEncuesta.sIdPaisNacionalidad = oPeruano.IdPaisNacionalidad;
                beEncuesta.dNacimiento = oPeruano.FechaNacimiento;
                beEncuesta.uIdPersona = oPeruano.IdPersona;
                beEncuesta.sIdMovMigratorio = sIdMovMigratorio;
                // Both health answers are always sent as false; this form has no controls for
                // them.
                beEncuesta.bEstuvoChina = false;
                beEncuesta.bConocidoInfectado = false;
                beEncuesta.sDireccion = this.CalculaDireccion(sVia, sZona, TxtNumeroViajero.Text.Trim(), TxtInteriorViajero.Text.Trim(), TxtPisoViajero.Text.Trim(), TxtMzViajero.Text.Trim(), TxtLoteViajero.Text.Trim(), TxtKmViajero.Text.Trim());
                // The address is upper-cased here; in pre-registered mode it is replaced by the
                // free-text value below.
                beEncuesta.sDireccion = beEncuesta.sDireccion.ToUpper();
                beEncuesta.sTelefono = TxtCelular.Text.Trim();
                beEncuesta.sEmail = TxtEmail.Text.Trim();
                beEncuesta.bActivo = true;
                beEncuesta.bAislamientoDomiciliario = ChkAislamiento.Checked;
                // Comes from the textbox Tag set by the lookup or picker; Convert.ToString turns a
                // null Tag into an empty string.
                beEncuesta.sIdUbigeo = Convert.ToString(TxtUbigeo.Tag);

                if (oPreRegistro == null)
                {
                    // SelectedValue holds the nIdTipoVia/nIdTipoZona value bound in
                    // CargaTipoViaZona, converted to int for the survey.
                    beEncuesta.nIdTipoVia = Convert.ToInt32(CboTipoViaViajero.SelectedValue);
                    // Left caps the text at 100 characters, the same limit as the textbox
                    // MaxLength.
                    beEncuesta.sDescripcionVia = Microsoft.VisualBasic.Strings.Left(TxtNombreViaViajero.Text.Trim(), 100);
                    beEncuesta.nIdTipoZona = Convert.ToInt32(CboTipoZonaViajero.SelectedValue);
                    beEncuesta.sDescripcionZona = Microsoft.VisualBasic.Strings.Left(TxtNombreZonaViajero.Text.Trim(), 100);
                    beEncuesta.sNumero = TxtNumeroViajero.Text.Trim();
                    beEncuesta.sInterior = TxtInteriorViajero.Text.Trim();
                    beEncuesta.sPiso = TxtPisoViajero.Text.Trim();
                    beEncuesta.sKm = TxtKmViajero.Text.Trim();
                    beEncuesta.sLote = TxtLoteViajero.Text.Trim();
                    beEncuesta.sMz = TxtMzViajero.Text.Trim();
                }
                else
                {
                    // In pre-registered mode the typed address is sent here and also used as
                    // sDireccion, because the structured fields are disabled in that mode.
                    beEncuesta.sDescripcionVia = TxtDireccionFinal.Text.Trim();
                    beEncuesta.sDireccion = TxtDireccionFinal.Text.Trim().ToUpper();
                }
                
                // One visited-country entry per grid row, taken from the code column. Duplicates
                // are sent as entered, since AgregaPaisVisitado does not check for them.
                for (int i = 0; i < DgConocido.Rows.Count; i++)
                {
                    EncuestaPaisVisitado beEncuPais = new EncuestaPaisVisitado();
                    beEncuPais.sIdPais = Convert.ToString(DgConocido.Rows[i].Cells["sIdPais"].Value);
                    beEncuPais.bActivo = true;
                    beEncuesta.ListaPaisVisitado.Add(beEncuPais);
                }

                int nResult = 0;

                nResult = Globales.ServicioRemoto.RegistroEncuestaGeneral(beEncuesta);

                // Only a positive result counts as saved. Otherwise the form stays open with no
                // message.
                if (nResult > 0)
                {
                    // The contact-update record is sent only when the parameter built from the
                    // dependency and movement type is "S", e.g. "UPDATE_OBSERVACION_" + dependency
                    // + "_" + sTipoMovimiento.
                    if (Globales.ServicioRemoto.ParametroLeerUnParam("UPDATE_OBSERVACION_" + Globales.DependenciaConfigurada.Trim() + "_" + sTipoMovimiento) == "S")
                    {
                        this.ActualizaObservacionMovimientoMigratorio(beEncuesta.uIdPersona, beEncuesta.sIdMovMigratorio, beEncuesta.sTelefono, beEncuesta.sEmail, beEncuesta.sDireccion);
                    }

                    // The report runs before the form closes because GeneraReporte reads the
                    // form's labels and uses the form as the preview owner.
                    if (Globales.ServicioRemoto.ParametroLeerUnParam("VER_RPT_ENCUESTA_" + sModulo) == "S")
                    {
                        GeneraReporte();
                    }
                    Funciones.CerrarFormulario(this);
                }


            }
            catch (Exception ex)
            {
                // Errors from validation, saving or parameter reads all end here and leave the
                // form open.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Builds a one-row data source for the survey report, adds the traveller's fingerprint,
        /// shows a preview, then releases the report.
        /// </summary>
        private void GeneraReporte()
        {
            EntidadesRpt.NotaInformativa oDato = new EntidadesRpt.NotaInformativa();
            List<EntidadesRpt.NotaInformativa> Lista = new List<EntidadesRpt.NotaInformativa>();

            try
            {
                Reportes.RptEncuesta objReporte = new Reportes.RptEncuesta();

                oDato.sNombreCompleto = oPeruano.Nombre + " " + oPeruano.ApellidoPaterno + " " + oPeruano.ApellidoMaterno;
                oDato.sNacionalidad = Convert.ToString(LblPais.Text);
                oDato.sNumeroDocumento = LblDocumento.Text;
                oDato.sVuelo = sVuelo;
                oDato.sPaisProcedencia = sProcedencia;
                // The printed date is the moment of printing, not the sFecha passed by the caller.
                oDato.dFecha = Convert.ToString(DateTime.Now);
                oDato.sIdDocumento = LblIdDocumento.Text;

                #region obtiene las huellas

                BioCaptura objBio = new BioCaptura();
                objBio.uIdPersona = oPeruano.IdPersona;
                objBio.sIdNacionalidad = Convert.ToString(LblPais.Tag);
                // The fingerprint lookup needs the document-type abbreviation in the form
                // AbrevDocumentoMigraciones produces, keyed with the nationality id kept in
                // LblPais.Tag.
                objBio.sIdDocumento = AbrevDocumentoMigraciones(Convert.ToString(LblPais.Tag), LblIdDocumento.Text);
                objBio.sNumeroDocumento = LblDocumento.Text;
                objBio = Globales.ServicioRemoto.ListaHuella(objBio);

                oDato.sNombreHuella = objBio.sNombre;
                oDato.vHuella = objBio.xImagen;
                #endregion

                Lista.Add(oDato);

                objReporte.SetDataSource(Lista);
                Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = false }, objReporte, this);
                // Called after the preview returns so the report object's resources are released.
                Impresion.crCleanup(objReporte);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }

        /// <summary>
        /// Sends a type "02" record carrying only the contact fields and movement id. The returned
        /// count is ignored, and errors are handled here, so the report and close in GeneraEncuesta
        /// still run.
        /// </summary>
        private void ActualizaObservacionMovimientoMigratorio(Guid? uIdPersona, String sMovimiento, String sTelefono, String sEmail, String sDireccion)
        {
            try
            {

                Encuesta oEncuesta = new Encuesta();

                oEncuesta.sTipo = "02";
                oEncuesta.uIdPersona = uIdPersona;
                oEncuesta.sEmail = sEmail;
                oEncuesta.sDireccion = sDireccion;
                oEncuesta.sTelefono = sTelefono;
                oEncuesta.sIdMovMigratorio = sMovimiento;
                Globales.ServicioRemoto.RegistroEncuestaGeneral(oEncuesta);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Adds one row to the visited-country grid after two checks: the code box is not empty,
        /// and the remote service returns a country with a non-empty name.
        /// </summary>
        private void AgregaPaisVisitado()
        {
            try
            {
                if (TxtPaisOrigen.Text.Trim() == "")
                {
                    MessageBox.Show("Registrar Datos del País", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TxtPaisOrigen.Focus();
                    return;
                }

                // Checks against the remote service instead of the cached list, so a code shown as
                // matched in the label is still validated again here.
                Pais oPais = Globales.ServicioRemoto.PaisLeer(TxtPaisOrigen.Text.Trim());

                if (oPais == null || oPais.Nombre == "")
                {
                    MessageBox.Show("Datos del País Incorrectos", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TxtPaisOrigen.Focus();
                    return;
                }

                // Stores the trimmed code, which GeneraEncuesta reads from the sIdPais column when
                // saving.
                DgConocido.Rows.Add(TxtPaisOrigen.Text.Trim(), oPais.Nombre);

                // Clearing triggers TextChanged, which blanks the country label, ready for the
                // next code.
                TxtPaisOrigen.Clear();
                TxtPaisOrigen.Focus();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Opens a picker over the cached countries with similar-string matching. Mode "01" shows
        /// the nationality and "02" the country name. Setting the Text first fires TextChanged; the
        /// lines after it then overwrite the label and tags with the chosen item.
        /// </summary>
        private void PaisNacionalidadLista(String sTipo)
        {
            FrmListaSmall<Pais> m_ItemLista = new FrmListaSmall<Pais>(m_colPaises, "Nacionalidad");

            m_ItemLista.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Código", 50, 0));
            m_ItemLista.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));
            m_ItemLista.TipoComparacion = TipoComparacion.CadenaParecida;

            if (m_ItemLista.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (sTipo == "01")
                {
                    TxtPaisOrigen.Text = m_ItemLista.Result.IdPais;
                    TxtPaisOrigen.Tag = m_ItemLista.Result.IdPais;
                    LblPaisOrigen.Text = m_ItemLista.Result.Nacionalidad;
                    LblPaisOrigen.Tag = m_ItemLista.Result.CodigoIsoII;
                    m_ItemLista.Dispose();
                }
                else if (sTipo == "02")
                {
                    TxtPaisOrigen.Text = m_ItemLista.Result.IdPais;
                    TxtPaisOrigen.Tag = m_ItemLista.Result.IdPais;
                    LblPaisOrigen.Text = m_ItemLista.Result.Nombre;
                    LblPaisOrigen.Tag = m_ItemLista.Result.CodigoIsoII;
                }
            }
        }

        /// <summary>
        /// Opens a picker over the ubigeo list. For mode "01", it writes the code, name and tags,
        /// disposes the dialog, and moves focus to the via name, which starts the address entry
        /// chain.
        /// </summary>
        private void UbigeoLista(String sTipo)
        {
            FrmListaSmall<Ubigeo> m_ItemLista = new FrmListaSmall<Ubigeo>(m_ubigeo, "Ubigeo");

            m_ItemLista.BrowseColumns.Add(new BrowseColumnClass("IdUbigeo", "IdUbigeo", 55, 0));
            m_ItemLista.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 300, 1));
            m_ItemLista.TipoComparacion = TipoComparacion.CadenaParecida;

            if (m_ItemLista.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (sTipo == "01")
                {
                    String sIdUbigeo = m_ItemLista.Result.IdUbigeo;

                    this.TxtUbigeo.Text = sIdUbigeo;
                    this.TxtUbigeo.Tag = sIdUbigeo;
                    this.LblUbigeo.Text = m_ItemLista.Result.Nombre;
                    this.LblUbigeo.Tag = m_ItemLista.Result.IdUbigeo;

                    m_ItemLista.Dispose();

                    this.TxtNombreViaViajero.Focus();
                }
            }
        }

        public static String AbrevDocumentoMigraciones(String AbrevPais, String AbrevDoc)
        {
            if (AbrevDoc.Equals("P") || AbrevDoc.Equals("PP")) return "PAS";
            if (AbrevDoc.Equals("I")) return "DNI";
            // This country check runs before the general ID rule, so for CHL an ID gives CIP
            // instead of DNI.
            if (AbrevPais == "CHL")
            {
                if (AbrevDoc.Equals("ID") || AbrevDoc.Equals("IN") || AbrevDoc.Equals("IE")) return "CIP";
            }
            if (AbrevDoc.Equals("ID")) return "DNI";
            return AbrevDoc;
        }
        #endregion

    }
}
