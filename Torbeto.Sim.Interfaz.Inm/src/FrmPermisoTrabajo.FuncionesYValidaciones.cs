using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPermisoTrabajo : Form
    {

        /// <summary>
        /// InicializarVariables sets this list to null, so any code that reads it after a reset has
        /// to check for null first.
        /// </summary>
        List<TramiteInm> v_listaTramite = new List<TramiteInm>();
        int m_tipoTramite = 60;//PERMISO DE TRABAJO
        /// <summary>
        /// Field initializers run before the constructor body, so this remote call happens while
        /// the form is being constructed. If it throws, construction fails. The value is cut to
        /// midnight with .Date.
        /// </summary>
        DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual().Date;
        List<Exoneracion> m_listaExoneraciones = new List<Exoneracion>();
        /// <summary>
        /// Filled by MovMigraListarPorPersonaTop with a count of 1. CargarDatosPersona only ever
        /// looks at index 0, and only when that movement's Tipo is "E".
        /// </summary>
        List<MovMigra> m_movmigraLista = new List<MovMigra>();
        int nTipoSolVisa=55;
        int nTipoCambioCalMig = 58;
        int nTipoCambioClaseVisa=59;



        public FrmPermisoTrabajo()
        {
            // By this point every field initializer above has already run, including the remote
            // FechaActual call.
            this.InitializeComponent();
        }

        #region Funciones
        /// <summary>
        /// Runs only when a procedure is loaded and the operator confirms. The service closes the
        /// procedure with code "D", the denied stamp is shown, the stage controls are locked and
        /// the procedure is reloaded, in that order. Any exception goes to SimException.LanzarError
        /// and skips the remaining steps.
        /// </summary>
        private void DenegarTramite()
        {
            if (m_tramiteInm != null)
            {
                if (MessageBox.Show("¿ Desea Denegar Trámite de Permiso de Trabajo ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                try
                {
                    // "D" is the same code that EstadoTramite turns into "DENEGADO".
                    Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(m_tramiteInm.NumeroTramite, "D"); ;
                    MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + " ha sido Denegado", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.picDenegado.BringToFront();
                    this.picDenegado.Visible = true;
                    ActivarControles(false);
                    // Reloading after the remote call makes the form show the state the service
                    // has just stored, not the state it had in memory.
                    this.CargarTramite(m_tramiteInm.NumeroTramite);
                    // This runs last, after the reload, so it sees the procedure already marked as
                    // denied.
                    WS3DenegarDesestimarTramite();

                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);

                }
            }
        }

        /// <summary>
        /// Has the same flow as DenegarTramite, but closes with code "E", which EstadoTramite shows
        /// as "DESISTIDO", and it uses the desisted stamp.
        /// </summary>
        private void DesestimarTramite()
        {
            if (m_tramiteInm != null)
            {
                if (MessageBox.Show("Desea Desistir el Trámite de Permiso de Trabajo", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                try
                {
                    // The closing code is the only difference from the denial call. An exception
                    // here skips the stamp, the locking and the reload.
                    Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(m_tramiteInm.NumeroTramite, "E");
                    MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + " ha sido Desistido", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.picDesestimado.BringToFront();
                    this.picDesestimado.Visible = true;
                    ActivarControles(false);
                    this.CargarTramite(m_tramiteInm.NumeroTramite);
                    WS3DenegarDesestimarTramite();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);

                }
            }
        }

        /// <summary>
        /// Toggles only the contract and permit registration fields. Text boxes get ReadOnly =
        /// !estado, so passing true makes them editable. CargarDatosPersona calls this with false
        /// once the conformity stage is finished.
        /// </summary>
        private void HabilitarControles(bool estado)
        {
            this.ctlNumContrato.ReadOnly = !estado;
            this.ctlFecIni.Enabled = estado;
            this.ctlFecFin.Enabled = estado;
            this.ctlObsRegPer.ReadOnly = !estado;
            this.cmdEntidad.Enabled = estado;
            this.cmdRegistrarPermiso.Enabled = estado;
            this.cmdAsociarRep.Enabled = estado;
        }

        /// <summary>
        /// The broad lock and unlock for every wizard stage, the grids and the deny, desist,
        /// abandonment and not-presented buttons. Deny and desist call it with false after closing
        /// a procedure.
        /// </summary>
        private void ActivarControles(bool estado)
        {
            cmdAprobarWP1.Enabled = estado;
            cmdAprobarWP2.Enabled = estado;
            grpEtapaWP1.Enabled = estado;
            grpEtapaWP2.Enabled = estado;
            grpEtapaWP3.Enabled = estado;

            this.grdDatosExp.Enabled = estado;
            this.grupoBeneficiario.Enabled = estado;
            this.grpObsBen.Enabled = estado;
            this.grpRepEtapaBen.Enabled = estado;
            this.grupoPermiso.Enabled = estado;
            this.grpObsRegPer.Enabled = estado;
            this.grpRepEtapaConfor.Enabled = estado;
            this.cmdRegistrarPermiso.Enabled = estado;
            this.grpDatosGenerales.Enabled = estado;
            this.grpObsConSub.Enabled = estado;
            this.grpRepEtapaConSub.Enabled = estado;
            this.cmdRegistrarPermiso.Enabled = estado;
            this.cmdAprobarTramite.Enabled = estado;
            this.cmdDocAdjuntos.Enabled = estado;
            this.cmdHojaRuta.Enabled = estado;

            this.cmdDocAdjuntosWP2.Enabled = estado;
            this.cmdHojaRutaWP2.Enabled = estado;
            this.cmdDocAdjuntosWP3.Enabled = estado;
            this.cmdHojaRutaWP3.Enabled = estado;
            this.cmdDenegarWP1.Enabled = estado;
            this.cmdDesestimarWP1.Enabled = estado;
            this.cmdDenegarWP2.Enabled = estado;
            this.cmdDesestimarWP2.Enabled = estado;
            this.cmdDenegarWP3.Enabled = estado;
            this.cmdDesestimarWP3.Enabled = estado;
            this.cmdEtapaBenAsociarRep.Enabled = estado;
            this.cmdAsociar.Enabled = estado;
            // The clear button is set to true whatever estado is, so the operator can still reset
            // the form after everything else has been locked.
            this.cmdLimpiar.Enabled = true;

            btnAbandono.Enabled = estado;
            btnNoPresentada.Enabled = estado;
            btnAbandono2.Enabled = estado;
            btnNoPresentada2.Enabled = estado;
            btnAbandono3.Enabled = estado;
            btnNoPresentada3.Enabled = estado;
        }

        /// <summary>
        /// The entry date, stay date and previous-procedure boxes are cleared by hand before the
        /// generic clearing of the beneficiary group.
        /// </summary>
        private void LimpiarDatosBeneficiario()
        {
            this.ctlFecIng.Text = "";
            this.ctlFecPerm.Text = "";
            this.ctlPrevioNroTramite.Text = "";
            this.ctlPrevioEstado.Text = "";
            this.ctlPrevioProceso.Text = "";
            Funciones.LimpiarControles(this.grupoBeneficiario, true, true, true);

        }

        /// <summary>
        /// Checks, in order: at least one validated payment, a contract length, the 60-day cap, an
        /// entity code and an active entity. It returns false at the first failure. Any exception,
        /// such as a non-numeric ctlDias or a null payment cell, is reported and gives false.
        /// </summary>
        private bool ValidarPermiso()
        {
            bool resultado = false;
            try
            {

                // Payment state is cleared and reloaded first, so the count below uses fresh data
                // and not rows left over from an earlier load.
                InicializaPagos();
                this.CargarPagos();

                // Counts rows whose Validado cell equals 1. With rows of 0, 1 and 0 the count is 1
                // and the check passes. An empty grid gives 0. The (int) cast throws if a cell
                // holds null or a non-int.
                int contador = 0;
                foreach (DataGridViewRow drow in this.gridPagos.Rows)
                {
                    if (((int)drow.Cells["ValidadoDataGridViewTextBoxColumn"].Value) == 1)
                    {
                        contador++;
                    }
                }

                if (contador < 1)
                {

                    DialogResult decision;

                    decision = MessageBox.Show("No se puede realizar el Permiso porque existe un Pago Pendiente.¿Desea Ingresarlo ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (decision == System.Windows.Forms.DialogResult.No)
                    {
                        return false;
                    }
                    // If the operator answers yes, the wizard jumps to page 2. Either answer
                    // returns false, so the permit is never registered in this call.
                    this.ctlWizard.ActivatePage(ctlWizardPage2);
                    return false;

                }

                // ctlDias is filled by CalculaDias from the start and end dates. An empty value
                // means no date range has been computed yet.
                if (ctlDias.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Seleccione las fechas del contrato", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ctlFecIni.Focus();
                    return resultado;
                }

                // The 60-day cap applies only to active qualities of type "T" outside the listed
                // IdCalidad values.
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T" && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Activo &&  
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 243 &&
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 244 && 
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 263 && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 264 && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 265
                    && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 290  &&
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 238 && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 240 &&
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 241 && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 256 &&
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 257 && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 258 &&
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 259 && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 260 &&
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 261 && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad != 262 && Convert.ToInt32(ctlDias.Text.Trim()) >= 61)
                {
                    // The test is days >= 61, so a length of 60 passes and 61 is rejected.
                    // Convert.ToInt32 runs last in the condition, so text like "abc" throws only
                    // when every quality test before it is true.
                    MessageBox.Show("El permiso no puede ser más de 60 días", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ctlFecIni.Focus();
                    return resultado;
                }


                // Only the code text is checked here. The entity's active flag comes from
                // m_organizacion just below.
                if (this.ctlCodEntidad.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Es Necesario Ingresar una Entidad.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ctlCodEntidad.Focus();
                    return resultado;
                }

                // m_organizacion is set in CargarDatosPersona when a stored permit exists. If it
                // is still null, this line throws and the catch returns false.
                if (!m_organizacion.Activo)
                {
                     MessageBox.Show("La Entidad no esta activa", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return resultado; 
                }

                resultado= true;

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
            return resultado;
        }

        /// <summary>
        /// Escape closes the form and reports the key as handled. Enter and F4 return false, so the
        /// key continues to normal processing even after F4 has run the clear handler. Other keys
        /// return false without calling base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys keyCode = keyData;
            switch (keyCode)
            {
                case Keys.Escape:
                    this.Close();
                    return true;
                case Keys.Enter:
                    return false;
                case Keys.F4:
                    this.cmdLimpiar_Click(this.cmdLimpiar, new EventArgs());
                    return false;

            }
            return false;
        }

        /// <summary>
        /// Unlike ValidarPermiso, this counts rows whose Validado cell is 0. If every row is
        /// validated, or the grid is empty, the count is 0 and the method shows a message and
        /// returns false.
        /// </summary>
        private bool ValidarPagos()
        {
            int contador = 0;
            foreach (DataGridViewRow drow in this.gridPagos.Rows)
            {
                if (((int)drow.Cells["ValidadoDataGridViewTextBoxColumn"].Value) == 0)
                {
                    contador++;
                }
            }

            if (contador == 0)
            {
                MessageBox.Show("No existe pagos seleccionados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }


            return true;

        }

        /// <summary>
        /// Asks the service for the payments of the current procedure. It accepts the first one
        /// whose NumeroTramite matches exactly. An empty list leads to the message and false, and
        /// any exception, including a null list, also gives false.
        /// </summary>
        private bool ValidaPagosReg()
        {
            try
            {
                //VALIDACION DE PAGO REALIZADO
                List<Pagos> LCiudad = new List<Pagos>();
                // The empty list created on the previous line is replaced here by the service
                // result.
                LCiudad = Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramiteInm.NumeroTramite);
                foreach (Pagos pagos in LCiudad)
                {
                    if (pagos.NumeroTramite == m_tramiteInm.NumeroTramite)
                    {
                        return true;
                    }
                }
                MessageBox.Show("Falta registrar pago para realizar el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

     

        /// <summary>
        /// Turns a one-letter state code into its display text. Unknown codes, and null, fall to
        /// default and return a single space, not an empty string.
        /// </summary>
        private string EstadoTramite(string e)
        {
            switch (e)
            {
                case "P":
                    return "PENDIENTE";
                case "R":
                    return "APROBADO";
                case "D":
                    return "DENEGADO";
                case "A":
                    return "ANULADO";
                case "E":
                    return "DESISTIDO";
                case "B":
                    return "ABANDONO";
                case "S":
                    return "SUSTRACCION DE LA MATERIA";
                case "N":
                    return "NO PRESENTADA";
                default:
                    return " ";
            }
        }
        #endregion

        #region Procedimientos
        /// <summary>
        /// Drops all per-procedure state and unbinds the stages grid. Until a procedure is loaded
        /// again, methods that read m_tramiteInm or m_persona without a null check will throw.
        /// </summary>
        private void InicializarVariables()
        {
            m_tipoCalidad = null;
            m_tramiteInm = null;
            tramPrevio = null;
            m_persona = null;
            m_Agregado = null;
            m_listaEtapaTramite = null;
            m_etapaActual = null;
            m_extranjero = null;
            m_permiso = null;
            v_listaTramite = null;
            m_organizacion = null;
            // Clearing the DataSource empties the stages grid bound to this source.
            this.EtapasBindingSource.DataSource = null;
        }

        /// <summary>
        /// Clears the payment fields and unbinds the payments grid. ValidarPermiso calls
        /// CargarPagos right after this, so the grid is always rebuilt from the service.
        /// </summary>
        private void InicializaPagos()
        {
            pago = null;
            m_listaPagos = null;
            m_listaPagosTram = null;
            plantillaLista = null;
            this.pagosBindingSource.DataSource = null;
        }
        /// <summary>
        /// Fills both beneficiary tabs from m_persona, loads any stored permit and its entity,
        /// works out the entry and stay dates, and shows the last earlier procedure. It then locks
        /// the controls of finished stages. Any exception is passed to SimException.LanzarError.
        /// </summary>
        private void CargarDatosPersona()
        {
            try
            {
                // The stage-tracking loop further down runs even when m_persona is null. Only the
                // personal data depends on this check.
                if (m_persona != null)
                {
                    this.ctlBenNombres.Text = m_persona.Nombre;
                    this.ctlBenApellidos.Text = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                    this.ctlBenCodigoNac.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais;
                    this.ctlBenNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                    this.ctlBenCodCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                    this.ctlBenCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                    this.ctlNumPasaporte.Text = m_persona.UltimoPasaporte;
                    // The first tab falls back to NumeroPasaporte when UltimoPasaporte is null,
                    // while the second tab (the C-suffixed controls) shows an empty string
                    // instead.
                    if (m_persona.UltimoPasaporte == null)
                    {
                        this.ctlNumPasaporte.Text = NumeroPasaporte(m_persona);
                    }
                    this.ctlSexo.Text = m_persona.Sexo == "F" ? "Femenino" : "Masculino";
                    m_tipoCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo.ToString();
                    this.ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToShortDateString();

                    DateTime fechaNac;
                    // Gets a fresh date from the service here instead of using the m_fechaActual
                    // field.
                    DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;
                    // The birth date is written with ToShortDateString and parsed back with
                    // TryParse, both in the current culture. If parsing fails, the age boxes keep
                    // their earlier text.
                    if (DateTime.TryParse(ctlBenFechaNac.Text, out fechaNac))
                    {
                        int edad = Funciones.CalcularEdad(fechaNac, fechaActual);
                        if (edad > 0)
                        {
                            this.ctlEdad.Text = "(" + edad.ToString() + " años )";
                            this.ctlEdadC.Text = "(" + edad.ToString() + " años )";

                        }
                        else
                        {
                            // When the age is 0 or less, ctlEdad is fixed at 0, while ctlEdadC
                            // still prints the computed value. A value of -1 would show "(-1 años
                            // )".
                            this.ctlEdad.Text = "( 0 años )";
                            this.ctlEdadC.Text = "(" + edad.ToString() + " años )";
                        }
                    }

                    this.ctlBenNombresC.Text = m_persona.Nombre;
                    this.ctlBenApellidosC.Text = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                    this.ctlBenCodigoNacC.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais;
                    this.ctlBenNacionalidadC.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                    this.ctlBenCodCalMigC.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                    this.ctlBenCalMigC.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                    this.ctlNumPasaporteC.Text = m_persona.UltimoPasaporte != null ? m_persona.UltimoPasaporte : "";
                    this.ctlSexoC.Text = m_persona.Sexo == "F" ? "Femenino" : "Masculino";
                    this.ctlBenFechaNacC.Text = m_persona.FechaNacimiento.ToShortDateString();

                    // A stored permit fills the document, contract, date range and entity fields.
                    // CalculaDias runs after both dates are set, so ctlDias matches the stored
                    // range.
                    m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);
                    if (m_permiso != null)
                    {
                        this.ctlNumeroDocumento.Text = m_permiso.NroDocSalida;
                        this.ctlNumContrato.Text = m_permiso.NroDocRef;
                        this.ctlFecIni.Value = m_permiso.FechaInicioPermiso;
                        this.ctlFecFin.Value = m_permiso.FechaFinPermiso;
                        CalculaDias();

                        this.ctlCodEntidad.Text = Convert.ToString(m_permiso.IdOrganizacion);
                        // This sets m_organizacion, whose Activo flag ValidarPermiso checks. A
                        // null result would throw on organ.Nombre and be caught below.
                        Organizacion organ = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_permiso.IdOrganizacion));
                        m_organizacion = organ;
                        this.ctlEntidad.Text = organ.Nombre;
                    }

                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

                    m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);

                    if (m_extranjero != null)
                    {

                        // The entry date prefers the foreigner record's FechaInicial. The latest
                        // movement is used only when FechaInicial is null and that movement has
                        // Tipo "E".
                        if (m_extranjero.FechaInicial != null)
                        {
                            this.ctlFecIng.Text = m_extranjero.FechaInicial.ToString();
                        }
                        else if (m_movmigraLista.Count > 0 && m_movmigraLista[0].Tipo == "E")
                        {
                            this.ctlFecIng.Text = Convert.ToDateTime(m_movmigraLista[0].FechaControl).ToShortDateString();
                        }
                        else
                        {
                            this.ctlFecIng.Text = m_extranjero.FechaInicial.ToString();
                        }

                        // The stay date uses FechaEstadia when it is later than FechaInicial.
                        // Otherwise, if the latest movement is an entry, it uses FechaControl plus
                        // Permanencia days. With Permanencia 90, the result is 90 days after the
                        // control date, with the time part dropped.
                        if (m_extranjero.FechaInicial < m_extranjero.FechaEstadia)
                        {
                            this.ctlFecPerm.Text = m_extranjero.FechaEstadia.ToString();
                        }
                        else
                            if (m_movmigraLista.Count > 0 && m_movmigraLista[0].Tipo == "E")
                            {
                                // The value is parsed back to a DateTime and written with
                                // ToString(). Unlike the short date used for the entry date, this
                                // text includes a midnight time part.
                                this.ctlFecPerm.Text = Convert.ToDateTime(m_movmigraLista[0].FechaControl.AddDays(Convert.ToDouble(m_movmigraLista[0].Permanencia)).Date.ToShortDateString()).Date.ToString();
                            }
                            else
                            {
                                this.ctlFecPerm.Text = m_extranjero.FechaEstadia.ToString();
                            }

                        // Obtener Tramite de Permiso Anterior si lo tiene
                        tramPrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(m_extranjero.IdPersona, 61);
                        if (tramPrevio != null)
                        {
                            this.ctlPrevioNroTramite.Text = tramPrevio.NumeroTramite;
                            // Codes D, A, E, B, S and N get their own text. Any other code,
                            // including null, is shown as PENDIENTE.
                            this.ctlPrevioEstado.Text = tramPrevio.EstadoActual == "D" ? "DENEGADO" : (tramPrevio.EstadoActual == "A" ? "APROBADO" : (tramPrevio.EstadoActual == "E" ? "DESISTIDO" : (tramPrevio.EstadoActual == "B" ? "ABANDONO" : (tramPrevio.EstadoActual == "S" ? "SUSTRACCION DE LA MATERIA" : (tramPrevio.EstadoActual == "N" ? "NO PRESENTADA" : "PENDIENTE")))));
                            this.ctlPrevioProceso.Text = tramPrevio.DescTipoTramite;
                        }
                    }
                    else
                    {
                        // With no foreigner record, one is built with fixed default values,
                        // registered remotely, and the person's last passport is updated.
                        // m_extranjero points to the new object before the remote calls run.
                        Extranjero extranjero = new Extranjero();
                        extranjero.IdPersona = m_persona.IdPersona;
                        extranjero.Domicilio = "";
                        extranjero.IdUbigeoDomicilio = "000000";
                        extranjero.Telefono = "";
                        extranjero.Estatura = 1;
                        extranjero.Email = "";
                        extranjero.FechaInicial = FechaInicial();
                        extranjero.FechaEstadia = FechaEstadia();
                        extranjero.IdColorCabello = 1;
                        extranjero.IdColorOjos = 1;
                        extranjero.IdReligion = "NN";
                        extranjero.IdOrganizacion = null;
                        extranjero.CiudadNatal = "";
                        extranjero.IdDocIdentidad = "PAS";
                        extranjero.UltimoPasaporte = NumeroPasaporte(m_persona);
                        m_extranjero = extranjero;

                        Globales.ServicioRemoto.ExtranjeroRegistrar(extranjero);
                        Globales.ServicioRemoto.PersonaActualizarUltimoPasaporte(m_persona.IdPersona, NumeroPasaporte(m_persona));
                        // The entry and stay boxes are filled only when the latest movement is an
                        // entry. Otherwise they keep whatever text they already had, which
                        // ValidarPersonaFecPerm later checks.
                        if (m_movmigraLista.Count > 0 && m_movmigraLista[0].Tipo == "E")
                        {
                            this.ctlFecIng.Text = Convert.ToDateTime(m_movmigraLista[0].FechaControl).ToShortDateString();

                        }
                        if (m_movmigraLista.Count > 0  && m_movmigraLista[0].Tipo == "E")
                        {
                            this.ctlFecPerm.Text = Convert.ToDateTime(m_movmigraLista[0].FechaControl.AddDays(Convert.ToDouble(m_movmigraLista[0].Permanencia)).Date.ToShortDateString()).Date.ToString();
                        }

                    }
                }
                // Seguimiento de Tramite
                foreach (EtapaTramiteInm etap in m_listaEtapaTramite)
                {
                    if (etap.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etap.Estado.ToString() == "F")
                    {
                        cmdEtapaBenAsociarRep.Enabled = false;
                        this.ctlObsBen.ReadOnly = true;
                    }
                    if (etap.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) && etap.Estado.ToString() == "F")
                    {
                        cmdRegistrarPermiso.Enabled = false;
                        cmdAsociarRep.Enabled = false;
                        this.ctlObsRegPer.ReadOnly = true;
                        // HabilitarControles(false) also covers the three settings just above, and
                        // it additionally locks the dates and the entity button.
                        HabilitarControles(false);
                    }
                    if (etap.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etap.Estado.ToString() == "F")
                    {
                        // A finished stage with the DINM conformity ID shows the approved stamp
                        // and locks the approval controls.
                        imgAprobado.BringToFront();
                        imgAprobado.Visible = true;
                        cmdAprobarTramite.Enabled = false;
                        cmdEtapaConSubAsociarRep.Enabled = false;
                        this.ctlObsConSub.ReadOnly = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// If the virtual-session parameter is less than or equal to the procedure's nIdSesion, and
        /// the procedure date is on or after the cut-off date, the method shows a message and
        /// returns true without the checks below. For example, a parameter of 5, an nIdSesion of 7
        /// and a date on the cut-off gives true.
        /// </summary>
        private bool ValidarTramite()
        {
            Tramite tra = new Tramite();
            tra = Globales.ServicioRemoto.TramiteLeer(m_tramiteInm.NumeroTramite);
            DateTime fechaCorteE = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_INI_PET_AG_VIRTUAL"));
            int idSesionAsociarRep = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_SESION_AG_VIRTUAL"));
            if (idSesionAsociarRep <= tra.nIdSesion)
            {
                if (tra.FechaHora.Date >= fechaCorteE.Date)
                {
                    MessageBox.Show("Ingrese al modulo de evaluación para continuar con el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }

            // Otherwise the procedure must be assigned to the current operator, and a person must
            // be linked to it.
            if (m_tramiteInm.IdUsrActual != Globales.UsuarioActual.IdOperador)
            {
                MessageBox.Show("El Trámite actual se encuentra asignado a otro Operador", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (m_persona == null)
            {
                // A missing person gives no message. The focus simply moves to the associate
                // button.
                this.cmdAsociar.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only if the person's quality ID appears in the list of qualities the
        /// service returns. An empty list leads to the warning and false, and so does a missing
        /// person.
        /// </summary>
        private bool ValidarPersonaCM()
        {
            if (m_persona != null)
            {
                // The list is fetched from the service on every call and stored in
                // m_ListaCalMigPerTra.
                m_ListaCalMigPerTra = Globales.ServicioRemoto.CalidadMigratoriaListarExoneradas();
                foreach (CalidadMigratoria calimi in m_ListaCalMigPerTra)
                {
                    if (calimi.IdCalidad == Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].IdCalidad)
                    {
                        return true;
                    }
                }
                MessageBox.Show("Extranjero con Calidad de Calidad Migratoria " + Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla + "  no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (m_persona == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }
        private bool ValidarPersonaFecPerm()
        {
            // "  /  /" is the text of an unfilled date mask. The entry date is checked first, so
            // only one message is shown even when both dates are missing.
            if (ctlFecIng.Text == "  /  /")
            {
                MessageBox.Show("No registra fecha de Ingreso, beneficiario debe regularizar situación.\n No Procede el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (ctlFecPerm.Text == "  /  /")
            {
                MessageBox.Show("No registra fecha de Permanencia, beneficiario debe regularizar situación.\n No Procede el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Uses m_persona without a null check, so it must be called after a person is linked. It
        /// returns true at the first document whose IdDocumento is "PAS".
        /// </summary>
        private bool ValidarPersonaPasaporte()
        {
            bool rpta = false;
            var listaDocs = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
            foreach (DocPersona doc in listaDocs)
            {
                if (doc.IdDocumento == "PAS")
                {
                    rpta = true;
                    return rpta;
                }
            }
            // Reached when no document matches, including when the list is empty.
            MessageBox.Show("Beneficiario no cuenta con Pasaporte", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return rpta;
        }
    
        #endregion

    }
}
