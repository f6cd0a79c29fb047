/*
 * Runs the exoneration trámite for the annual foreigner tax on one form. UT finds and loads a
 * trámite, and UT_TramiteCargado then fills in the beneficiary, their carnet data, past annual
 * payments and any saved motive and hologram, and opens or locks fields by current stage and
 * trámite state. Stage work goes through UE, and this form checks UE's register and approve
 * events: trámites of type 65 whose number starts with "SW" are refused, and each stage, found by
 * ids read from Globales.ParametroMaestro, has its own validations. The UCI conformity stage saves
 * an exoneration for payment type "5523", and the archive stage builds an annual payment and hands
 * it to UE. tramiteInmActual, Beneficiario, v_carnetExtranjeria and pagosListaETA are shared by
 * all handlers, most handlers assume a trámite is loaded, and UT_LimpiarControles clears these
 * fields.
 */
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmExoneracionTAE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Leaves numTramite null, which makes FrmExoneracionTAE_Load open the trámite search of
        /// the designer-built UT as soon as the form loads.
        /// </summary>
        public FrmExoneracionTAE()
        {
            // Field initializers have already run when this body starts, including the server date
            // read for fechaActu. numTramite is set before InitializeComponent, and only Load
            // reads it.
            numTramite = null;
            InitializeComponent();

        }
        /// <summary>
        /// Opens the form on a known trámite number: Load discards the designer-built UT and builds
        /// a new UserTramite for this number with TipoTramiteIMN.EXO_TAE.
        /// </summary>
        public FrmExoneracionTAE(string numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }
        #region Variables

        /// <summary>
        /// Initial trámite type, passed to PagoTramitePlantillaBuscarPorTipoTramite and to UE's
        /// approve and register calls. Every UE stage handler overwrites it with the tipoTramite it
        /// receives, so after the first stage event it holds UE's value.
        /// </summary>
        private int m_tipoTramite = 65;
        /// <summary>
        /// Server date, read once when the form is constructed. Every year-based default and check
        /// uses this snapshot: the "-year" hologram prefill, the year window in
        /// ctlAnoExo_Validating, the year passed to the hologram lookups and the date printed on
        /// the constancia. A form left open across a year change keeps the year it started with.
        /// </summary>
        private DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
        private List<PagoTasaAnual> col_pago = new List<PagoTasaAnual>();
        /// <summary>
        /// Carnet last read from the server. CargarDatosCarExt and ValidarPersonaCE set it to null
        /// when UltimoCarnet finds no number. ValidarPersonaFCE, ValidarPersonaFVR and
        /// CargarPagosETA keep the previous value in that case. ImprimirConstancia reads its
        /// NumeroCarnet.
        /// </summary>
        private CarnetExtranjeria v_carnetExtranjeria;
        /// <summary>
        /// Person attached to the trámite. UltimoCarnet reads it, and so does every carnet lookup
        /// built on it, so it must be set before CargarDatosCarExt runs. UT_LimpiarControles sets
        /// it back to null.
        /// </summary>
        private Persona Beneficiario;
        /// <summary>
        /// Current stage as computed by UE.EtapaActual. UT_TramiteCargado uses its IdEtapa and
        /// Estado to decide which fields to open.
        /// </summary>
        private EtapaTramiteInm m_etapaActual;
        /// <summary>
        /// Motives bound to cmbMotivoExo after ListarMotivos has filtered and sorted them.
        /// cmbMotivoExo_Validating searches this same list by description, so the list must be
        /// loaded before the combo can validate.
        /// </summary>
        private List<Motivo> m_colMotivo;
        private List<EtapaTramiteInm> m_ListaEtapaTramInm;
        private List<Pagos> m_listaPagos;
        /// <summary>
        /// Calidades that count as exonerated, fetched again from the server on every
        /// ValidarPersonaCM call.
        /// </summary>
        private List<CalidadMigratoria> m_ListaExonerados;
        /// <summary>
        /// Past annual payments for the current carnet, bound to girdPagosETA. ImprimirConstancia
        /// scans it for the row of the current trámite, so it must be loaded first. It is null
        /// after UT_LimpiarControles.
        /// </summary>
        private List<PagoTasaAnual> pagosListaETA;

        /// <summary>
        /// Trámite being worked on. Almost every handler reads it without a null check, so they
        /// rely on a trámite having been loaded first through UT, UB or UE.
        /// </summary>
        private TramiteInm tramiteInmActual;
        /// <summary>
        /// Null means no trámite number was given and Load starts a search. Any other value makes
        /// Load rebuild UT for that number.
        /// </summary>
        private string numTramite = "";

        #endregion

        #region Metodos

        /// <summary>
        /// Order matters here. The motive list is bound first so that later loads can select a
        /// motive by value. Next the year box gets its default and its allowed values. Only then is
        /// a trámite searched for or loaded, which fires UT_TramiteCargado.
        /// </summary>
        private void FrmExoneracionTAE_Load(object sender, EventArgs e)
        {
            ListarMotivos();
            // The default year is read from the server again here, not taken from fechaActu.
            ctlAnoExo.Text = Globales.ServicioRemoto.FechaActual().Year.ToString();
            // Builds 60 four-digit strings, 1980 + i for i from 0 to 59, so the list runs from
            // 1980 to 2039, and hands them to ctlAnoExo.getCaracteresPermitidos.
            String[] CaracteresPermitidosAno = new string[60];
            for (int i = 0; i < 60; i++)
            {
                CaracteresPermitidosAno[i] = (1980 + i).ToString();
            }
            ctlAnoExo.getCaracteresPermitidos(CaracteresPermitidosAno);
            // Without a number, UT's search button handler is called directly, as if the user had
            // clicked it.
            if (numTramite == null)
            {
              UT.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else 
            {
                // The designer-created UT is removed and replaced by one built for numTramite.
                // InitializeComponent wired its four events to the old instance, so they are
                // attached again here; without this, the new control's load, clear and stage
                // events would not reach this form. The UT field now points to the new instance,
                // and every later call uses it.
                PageRegistro.Controls.Remove(UT);              
                UT = new UserTramite(numTramite, TipoTramiteIMN.EXO_TAE);
                UT.EtapasAprobar += new Inm.UserTramite.CargaEtapasAprobar(UT_EtapasAprobar);
                UT.EtapasRegistrar += new Inm.UserTramite.CargaEtapasRegistrar(UT_EtapasRegistrar);
                UT.LimpiarControles += new Inm.UserTramite.LimpiarControlesDelegate(UT_LimpiarControles);
                UT.TramiteCargado += new Inm.UserTramite.TramiteInmDelegate(UT_TramiteCargado);
                // Same position the designer gave the original control.
                UT.Location = new System.Drawing.Point(7, 3);
                PageRegistro.Controls.Add(UT);
            }
        }

        /// <summary>
        /// Opens the requirement documents of the trámite after the CONSREQUISITOS permission
        /// check. Nothing happens when no trámite or no beneficiary is loaded, and web trámites are
        /// refused with a message.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true))
            {
                if (tramiteInmActual != null && Beneficiario != null)
                {
                    // A trámite of type 65 whose number starts with "SW" is treated as filed on
                    // the web. The same test appears in the hoja de ruta button and in every stage
                    // handler. Substring(0, 2) expects a number at least two characters long.
                    if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
                    {
                        System.Windows.Forms.MessageBox.Show("El N° " + tramiteInmActual.NumeroTramite + " es un trámite realizado vía WEB", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    // FrmRequisito gets the trámite number and the beneficiary's IdCalidad and is
                    // shown modally.
                    FrmRequisito FR = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                    FR.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same gate as the documents button, but with the CONSHOJARUTA permission, and only a
        /// trámite is needed, not a beneficiary.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
                    {
                        System.Windows.Forms.MessageBox.Show("el N° " + tramiteInmActual.NumeroTramite + "  es un trámite realizado vía WEB", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    // FrmHojaRuta gets the whole loaded trámite and is shown modally.
                    FrmHojaRuta FHR = new FrmHojaRuta(tramiteInmActual);
                    FHR.ShowDialog();
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs while a tab is being selected. During Selecting, SelectedTab already names the tab
        /// being entered, so each case prepares that page.
        /// </summary>
        private void tabExoTAE_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            switch (tabExoTAE.SelectedTab.Name)
            {
                case "PageRegistro":
                    {
                        if (tramiteInmActual != null)
                        {
                            // Coming back to the registration page reloads the trámite from the
                            // server, so changes made on the stages page show up in the fields.
                            ActualizarTramite();
                        }
                    }
                    break;
                case "PageEtapa":
                    {
                        if (tramiteInmActual == null)
                        {
                            // With no trámite, the selection is moved back to index 0
                            // (PageRegistro) instead of setting e.Cancel, and the user is told
                            // why.
                            tabExoTAE.SelectedIndex = 0;
                            System.Windows.Forms.MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar las Etapas", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        if (tramiteInmActual != null)
                        {
                            // Stages and payments are reloaded for the trámite each time this page
                            // is entered.
                            UE.CargarEtapas(tramiteInmActual);
                            UP.CargarPagos(tramiteInmActual, "", false, 0);
                        }
                        // Any state other than "P" puts all four user controls in read-only mode,
                        // the same as UT_TramiteCargado does for that state.
                        if (tramiteInmActual != null && tramiteInmActual.EstadoActual != "P")
                        {
                            UT.ActivarControlesporEstado(false);
                            UB.ActivarControlesporEstado(false);
                            UE.ControlEtapaModoLectura(true);
                            UP.ControlPagoModoLectura(true);
                        }
                    }
                    break;
                case "PagePago":
                    {
                        if (tramiteInmActual == null)
                        {
                            // Same redirect as on the stages page; when a trámite exists, only
                            // payments are loaded here.
                            tabExoTAE.SelectedIndex = 0;
                            System.Windows.Forms.MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar los Pagos", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        if (tramiteInmActual != null)
                        {
                            UP.CargarPagos(tramiteInmActual, "", false, 0);
                        }
                    }
                    break;
            }
        }

        #region ValidaControles

        /// <summary>
        /// Maps the typed or chosen text to a motive id kept in Tag. The trimmed text is compared
        /// for equality with Descripcion in m_colMotivo. A match stores IdMotivo, no match stores
        /// "", and empty text leaves Tag unchanged. ValidarPersonaMotivo compares
        /// Convert.ToString(Tag) with ids such as "7", and the save methods convert Tag to int, so
        /// Tag reflects the combo only after this event has fired.
        /// </summary>
        private void cmbMotivoExo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cmbMotivoExo.Text != "")
            {
                MemberMatch<Motivo> match = new MemberMatch<Motivo>();
                FindClass findClassMotivo = new FindClass("Descripcion", cmbMotivoExo.Text.Trim(), TipoComparacion.Igual);
                match.FindClasses.Add(findClassMotivo);
                Motivo m_Motivo = m_colMotivo.Find(match.Match);

                if (m_Motivo != null)
                {
                    // Stored as the motive's IdMotivo, which ValidarPersonaMotivo later reads as
                    // text.
                    cmbMotivoExo.Tag = m_Motivo.IdMotivo;
                }
                else
                {
                    // An unmatched description leaves "" in Tag. ValidarPersonaMotivo then matches
                    // none of its ids and returns false without a message.
                    cmbMotivoExo.Tag = "";
                }
            }
        }

        /// <summary>
        /// A checked box means a constancia takes the place of a hologram, so the number box is
        /// emptied and locked. Unchecking reopens it with the "-" plus year prefill, and the user
        /// types the number before the dash. With server year Y the box reads "-Y", which
        /// ValidaIngHolograma still treats as not entered.
        /// </summary>
        private void chkConstanciaPTA_CheckedChanged(object sender, EventArgs e)
        {        
            if (chkConstanciaPTA.Checked == false)
            {
                ctlNroHolograma.ReadOnly = false;
                ctlNroHolograma.Text = "-" + fechaActu.Year.ToString();
            }
            else 
            {
                ctlNroHolograma.ReadOnly = true;
                ctlNroHolograma.Text = "";
            }
        }
        #endregion      

        #region MetodosLlamados

        #region DatosGenerales

        /// <summary>
        /// Loads the motives of the type named by parameter ID_TIPOMOTIVO_EXO, drops the one with
        /// IdMotivo 42, sorts the rest by IdMotivo ascending and binds them. ValueMember is
        /// IdMotivo, which lets CargarDatosMotivoExo select a saved motive through SelectedValue.
        /// </summary>
        private void ListarMotivos()
        {
            m_colMotivo = Globales.ServicioRemoto.MotivoListarporTipo(Convert.ToInt32(Globales.ParametroMaestro["ID_TIPOMOTIVO_EXO"]));

            MemberMatch<Motivo> match = new MemberMatch<Motivo>();
            // TipoComparacion.Diferente with UnionType All keeps every motive whose IdMotivo is
            // not 42. FindAll returns a new list, which replaces the list from the server.
            FindClass findClassMotivo = new FindClass("IdMotivo", 42, TipoComparacion.Diferente);
            match.FindClasses.Add(findClassMotivo);
            match.UnionType = TipoUnion.All;

            m_colMotivo = m_colMotivo.FindAll(match.Match);

            // Sorting by IdMotivo fixes the combo order. For example, ids 9, 6 and 7 are shown as
            // 6, 7, 9.
            MemberComparer<Motivo> comparerMotivo = new MemberComparer<Motivo>();
            SortClass sortClassMotivo = new SortClass("IdMotivo", SortDirection.Ascending);
            comparerMotivo.SortClasses.Add(sortClassMotivo);

            m_colMotivo.Sort(comparerMotivo.Compare);

            cmbMotivoExo.DataSource = m_colMotivo;
            cmbMotivoExo.ValueMember = "IdMotivo";
            cmbMotivoExo.DisplayMember = "Descripcion";
        }

        //Datos de la persona en Carnet Extrangeria
        private void CargarDatosCarExt(Guid IdPersona)
        {
            // v_carnetExtranjeria is cleared when no carnet number is found. The grid
            // payment history is loaded only when a carnet is present.
            String NumCarnet = UltimoCarnet();
            // The carnet number comes from UltimoCarnet, which reads Beneficiario, so Beneficiario
            // must already be set when this runs.
            if (NumCarnet != "")
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(NumCarnet.Trim());
            }
            else
            {
                v_carnetExtranjeria = null;
            }

            if (v_carnetExtranjeria != null)
            {
                // Each CE field is refilled from the carnet. Dates are turned into text with
                // Convert.ToString before going into the 00/00/0000 masked boxes.
                ctlNumCE.Text = v_carnetExtranjeria.NumeroCarnet;
                ctlFecExp.Text = Convert.ToString(v_carnetExtranjeria.FechaEmision);
                ctlFecCad.Text = Convert.ToString(v_carnetExtranjeria.FechaCaducidad);
                // A carnet without a residence expiry leaves that box blank. ValidarPersonaFVR
                // treats the blank masked text "  /  /" as no date and accepts it.
                if (v_carnetExtranjeria.FechaVencRes != null)
                {
                    ctlFecVctoRes.Text = Convert.ToString(v_carnetExtranjeria.FechaVencRes);
                }
                else if (v_carnetExtranjeria.FechaVencRes == null)
                {
                    this.ctlFecVctoRes.Text = "";
                }
                ctlFecInscrip.Text = Convert.ToString(v_carnetExtranjeria.FechaInscripcion);
                // Refreshes the past-payment grid. CargarPagosETA looks the carnet up again by
                // itself.
                CargarPagosETA();
            }
        }
        /// <summary>
        /// Returns the NumeroCarnet of the first carnet in the list the server returns for the
        /// beneficiary, or "" when there is no beneficiary or the list is empty. The loop always
        /// returns on its first pass: a list of carnets A then B gives A's number. Every caller
        /// treats "" as no carnet.
        /// </summary>
        private String UltimoCarnet()
        {
            String NumCarnet = "";
            if (Beneficiario != null)
            {
                List<CarnetExtranjeria> Carnet = Globales.ServicioRemoto.CarnetExtranListarporPerso(Beneficiario.IdPersona);
                if (Carnet.Count > 0)
                {
                    foreach (CarnetExtranjeria CE in Carnet)
                    {
                        NumCarnet = CE.NumeroCarnet;
                        return NumCarnet;
                    }
                }
            }
            return NumCarnet;
        }
        /// <summary>
        /// Needs tramiteInmActual already set, since its number is used to reload it from the
        /// server before the stage and screen are refreshed.
        /// </summary>
        private void ActualizarTramite()
        {
            // Reading by number replaces tramiteInmActual with a fresh object. The stage is
            // recomputed from it, and UT_TramiteCargado runs as if UT had just loaded it,
            // rebuilding every field and lock. For a trámite in state "A" with ConstanciaPTA set,
            // this also shows the print prompt again.
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = UE.EtapaActual(tramiteInmActual);
            this.UT_TramiteCargado(UT, tramiteInmActual);
            // UT refreshes its state display and its stages after the form's own reload.
            UT.ActualilizarEstadoTramite();
            UT.CargarEtapas(tramiteInmActual);
        }
        #endregion
        #region Impresion
        /// <summary>
        /// Fills in the exoneration constancia and shows a preview. It needs Beneficiario,
        /// v_carnetExtranjeria and pagosListaETA to be loaded, and CargarDatosCarExt loads the last
        /// two only when a carnet was found.
        /// </summary>
        private void ImprimirConstancia()
        {
            String PagoAno = "";

            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            rptConstanciaHologramaPTA report = new rptConstanciaHologramaPTA();

            // The printed year is the AnoPago of the first past payment whose NumeroTramite
            // matches this trámite. When none matches, PagoAno stays "" and the year texts print
            // empty.
            foreach (PagoTasaAnual p in pagosListaETA)
            {
                if (p.NumeroTramite == tramiteInmActual.NumeroTramite)
                {
                    PagoAno = p.AnoPago;
                    break;
                }
            }
            // The full name is first name, paternal surname and maternal surname joined by single
            // spaces. Nationality comes from Globales.PaisMaestro by IdPaisNacionalidad.
            report.SetParameterValue("Benificiario", Beneficiario.Nombre + " " + Beneficiario.ApellidoPaterno + " " + Beneficiario.ApellidoMaterno);
            report.SetParameterValue("Nacionalidad", Globales.PaisMaestro[Beneficiario.IdPaisNacionalidad].Nacionalidad);
            report.SetParameterValue("NroDocumento", v_carnetExtranjeria.NumeroCarnet);
            report.SetParameterValue("AnioPTA", PagoAno);
            // The expediente text and the two year-based texts are built from the trámite number
            // and PagoAno. The publication date is fechaActu, the server date taken when the form
            // was constructed.
            report.SetParameterValue("NumeroExpediente", tramiteInmActual.NumeroTramite + " - EXONERACIÓN DE PAGO DE TASA ANUAL DE EXTRANJERÍA");
            report.SetParameterValue("FechaPublicacion", fechaActu.ToShortDateString());
            report.SetParameterValue("UsuarioElaboracion", Globales.UsuarioActual.Nombre);
            report.SetParameterValue("TipoTramite", "la exoneración de pago de TASA ANUAL DE EXTRANJERÍA correspondiente al año " + PagoAno + ",");
            report.SetParameterValue("Constancia", "CONSTANCIA DE EXONERACIÓN DE TASA ANUAL DE EXTRANJERÍA - AÑO "+ PagoAno);
            report.SetParameterValue("Aviso", "La presente Exoneración de Tasa Anual de Extranjería, podrá ser verificada en la página web de la ENTIDAD, dentro de 'Consultas en Línea'. (www.entidad-consultas.example)");

            // Preview options: the device choice is shown, and the export and print buttons are
            // enabled.
            var Parametros = new ParametrosDevice();
            Parametros.MostrarDevice = true;
            Parametros.BotonExportar = true;
            Parametros.BotonImprimir = true;

            // The wait cursor covers only the report setup; the arrow is back before the preview
            // starts.
            Cursor = System.Windows.Forms.Cursors.Arrow;

            Impresion.Preliminar(Parametros, report, this);
            // The report is closed as soon as Impresion.Preliminar returns.
            report.Close();
        }
        #endregion

        #region Validaciones
        /// <summary>
        /// Requires a carnet. It reads the carnet again through UltimoCarnet, stores the result (or
        /// null) in v_carnetExtranjeria, and returns false with a message when there is none.
        /// </summary>
        private bool ValidarPersonaCE()
        {
            String NumCarnet = UltimoCarnet();
            if (NumCarnet != "")
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(NumCarnet);
            }
            else
            {
                v_carnetExtranjeria = null;
            }
            if (v_carnetExtranjeria == null)
            {
                System.Windows.Forms.MessageBox.Show("El beneficiario debe contar con C.E. para realizar este trámite", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true when the beneficiary qualifies by calidad or by age. That means one of
        /// three things: the calidad is in the server's exonerated list, the person is under 18 at
        /// the trámite's FechaHora, or the calidad description is "FAMILIAR OFICIAL". Any other
        /// beneficiary gets false with no message; only a missing beneficiary gets one.
        /// validaDatosExpediente combines this result with ValidaConyugePeruano.
        /// </summary>
        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                m_ListaExonerados = Globales.ServicioRemoto.CalidadMigratoriaListarExoneradas();
                foreach (CalidadMigratoria CalmigExonerada in m_ListaExonerados)
                {
                    // The comparison uses the IdCalidad of the CalidadMigratoriaMaestro entry
                    // found by the beneficiary's IdCalidad. The first match ends the scan.
                    if (CalmigExonerada.IdCalidad == Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].IdCalidad)
                    {
                        return true;
                    }
                }
                // Age is taken at the trámite's FechaHora, while ValidarPersonaMotivo uses
                // FechaHoraReg. A beneficiary aged 17 on FechaHora passes here even if their
                // calidad is not in the list.
                int Edad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, tramiteInmActual.FechaHora);
                if (Edad < 18)
                {
                    return true;
                }
                // Checked last, after the exonerated list and the age.
                if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "FAMILIAR OFICIAL")
                {
                    return true;
                }
            }
            else if (Beneficiario == null)
            {
                System.Windows.Forms.MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            return false;
        }
        /// <summary>
        /// Checks that the motive chosen in cmbMotivoExo fits the beneficiary. The id is read as
        /// text from Tag, which cmbMotivoExo_Validating sets. Each known id has a pass branch and a
        /// fail branch that explains the refusal. Unlisted ids, including "", fall through to false
        /// with no message, and so does a missing beneficiary. Motive 39 passes for anyone.
        /// </summary>
        private bool ValidarPersonaMotivo()
        {
            if (Beneficiario != null)
            {
                // Age is measured at the trámite's FechaHoraReg; only motive "7" uses it.
                int Edad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, tramiteInmActual.FechaHoraReg);
                // A null Tag means the combo was never validated. Focus goes to the combo and the
                // check fails with no message.
                if (cmbMotivoExo.Tag == null)
                {
                    cmbMotivoExo.Focus();
                    return false;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "7" && Edad < 18)
                {
                    // Motive 7 passes only under 18. Age 17 returns true; age 18 shows the message
                    // below and returns false.
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "7" && Edad >= 18)
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario es mayor de 18 años.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "6" && Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "RELIGIOSO")
                {
                    // Motive 6 passes when the trimmed calidad description is exactly "RELIGIOSO".
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "6" && Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() != "RELIGIOSO")
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no es RELIGIOSO.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "8" && ValidaConyugePeruano())
                {
                    // Motive 8 depends on ValidaConyugePeruano, which accepts the "FPB" sigla or a
                    // spouse with nationality code "PER".
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "8" && ValidaConyugePeruano() == false)
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no es CONYUGE DE PERUANO(A).\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "9" && Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "RENTISTA")
                {
                    // Motive 9 requires the calidad description "RENTISTA".
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "9" && Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() != "RENTISTA")
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no posee la Calidad Migratoria RENTISTA.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "10" &&
                                            (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "ASILADO" ||
                                            Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "CONVENIOS INTERNACIONALES - ASILADO"))
                {
                    // Motive 10 passes for either of the two asylum descriptions.
                    return true;
                }
                else if ((Convert.ToString(cmbMotivoExo.Tag) == "10") &&
                                        (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() != "ASILADO" ||
                                        Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() != "CONVENIOS INTERNACIONALES - ASILADO"))
                {
                    // Reached only after the pass branch above has failed, so any other
                    // description gets this message.
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no posee la Calidad Migratoria ASILADO.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "31" &&
                                            (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "REFUGIADO" ||
                                            Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "CONVENIOS INTERNACIONALES - REFUGIADO"))
                {
                    // Motive 31 passes for either of the two refugee descriptions. The next branch
                    // catches every other description.
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "31" &&
                                        (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() != "REFUGIADO" ||
                                        Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() != "CONVENIOS INTERNACIONALES - REFUGIADO"))
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no posee la Calidad Migratoria REFUGIADO.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "32" &&
                                                  (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo.Trim() == "I"))
                {
                    // Motive 32 checks the calidad's trimmed Tipo field for "I", not its
                    // description.
                    return true;
                }

                else if (Convert.ToString(cmbMotivoExo.Tag) == "32" &&
                                        (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo.Trim() != "I"))
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no posee la Calidad Migratoria REFUGIADO.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

                else if (Convert.ToString(cmbMotivoExo.Tag) == "52" &&
                                                                   (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "PERMANENTE"))
                {
                    // Motive 52 requires the description "PERMANENTE".
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "52" &&
                                        (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() != "PERMANENTE"))
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no posee la Calidad Migratoria PERMANENTE.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "35" &&
                                                                   (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].IdCalidad == 209))
                {
                    // Motive 35 matches on calidad id 209, and motive 44 below on id 222, not on
                    // descriptions.
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "35" &&
                                        (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].IdCalidad != 209))
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no posee la Calidad Migratoria INMIGRANTE.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "44" &&
                                                                  (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].IdCalidad == 222))
                {
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "44" &&
                                        (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].IdCalidad != 222))
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no posee la Calidad Migratoria CONYUGE DE RENTISTA.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "45" &&
                                                                 (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() == "FAMILIAR OFICIAL"))
                {
                    // Motive 45 requires the description "FAMILIAR OFICIAL", the same description
                    // ValidarPersonaCM accepts.
                    return true;
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "45" &&
                                        (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion.Trim() != "FAMILIAR OFICIAL"))
                {
                    System.Windows.Forms.MessageBox.Show("El Beneficiario no posee la Calidad Migratoria FAMILIAR OFICIAL.\nNo cumple con el motivo seleccionado. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else if (Convert.ToString(cmbMotivoExo.Tag) == "39")
                {
                    // Motive 39 is accepted with no condition on the beneficiary.
                    return true;
                }


            }
            // Every failed branch, every unknown id and a missing beneficiary all end here.
            return false;
        }
        /// <summary>
        /// Checks that the carnet has not expired. The expiry is parsed from the text in ctlFecCad,
        /// not from the carnet object, so CargarDatosCarExt must have filled the box first.
        /// DateTime.Parse follows the current culture, and the date is compared with the local
        /// DateTime.Today, not with fechaActu.
        /// </summary>
        private bool ValidarPersonaFCE()
        {
            if (Beneficiario != null)
            {
                //Carnet de extranjeria
                String NumCarnet = UltimoCarnet();
                if (NumCarnet != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(NumCarnet);
                }
                // When UltimoCarnet returns "", v_carnetExtranjeria keeps whatever was loaded
                // last, and the test below uses that value.
                if (v_carnetExtranjeria != null)
                {
                    DateTime FechaCad = DateTime.Parse(ctlFecCad.Text);
                    // The >= test runs first, so an expiry equal to today still passes; only an
                    // earlier date reaches the message.
                    if (FechaCad.Date >= DateTime.Today)
                    {
                        return true;
                    }
                    else if (DateTime.Parse(ctlFecCad.Text).Date <= DateTime.Today)
                    {
                        System.Windows.Forms.MessageBox.Show("Se encuentra vencido el C.E. ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else if (v_carnetExtranjeria == null)
                {
                    System.Windows.Forms.MessageBox.Show("No se Registra Carnet Extranjeria para el Número de Expediente ingresado.\nBeneficiario debe contar con Carnet de Extranjeria para realizar este trámite", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            // A missing beneficiary returns false without any message.
            return false;
        }
        /// <summary>
        /// Checks the residence expiry in ctlFecVctoRes the same way ValidarPersonaFCE checks the
        /// carnet. A blank box passes, a date of today or later passes, and an earlier date fails
        /// with a message. With no carnet it returns false with no message; a missing beneficiary
        /// gets a message.
        /// </summary>
        private bool ValidarPersonaFVR()
        {
            if (Beneficiario != null)
            {
                //Carnet de extranjeria
                String NumCarnet = UltimoCarnet();
                if (NumCarnet != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(NumCarnet);
                }
                if (v_carnetExtranjeria != null)
                {
                    // "  /  /" is how the blank 00/00/0000 box reads here. CargarDatosCarExt
                    // leaves the box that way when the carnet has no FechaVencRes.
                    if (ctlFecVctoRes.Text != "  /  /")
                    {
                        DateTime FechaVctoRes = DateTime.Parse(ctlFecVctoRes.Text);
                        // An expiry of today passes; yesterday's fails with the message below.
                        if (FechaVctoRes.Date >= DateTime.Today)
                        {
                            return true;
                        }
                        else if (DateTime.Parse(ctlFecVctoRes.Text).Date <= DateTime.Today)
                        {
                            System.Windows.Forms.MessageBox.Show("Se encuentra vencida la fecha de Residencia ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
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
                System.Windows.Forms.MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>
        /// Validates the hologram number and year before the archive-stage save. When
        /// chkConstanciaPTA is checked, no hologram is needed: the box is emptied and disabled, and
        /// only the year is checked. Otherwise the number must be more than a bare prefix and must
        /// not belong to another trámite.
        /// </summary>
        private bool ValidaIngHolograma()
        {
            bool requiereHolograma = true;
            if (chkConstanciaPTA.Checked == true)
                requiereHolograma = false;
            else
                requiereHolograma = true;

            // These prefixes count as not entered: "-" alone, and "-" plus the server year, the
            // next year, or the two years before. With server year Y, "-Y", "-(Y+1)", "-(Y-1)" and
            // "-(Y-2)" are rejected, while "123-Y" and "-(Y-3)" go on to the next checks.
            DateTime fechaActu1 = fechaActu.AddYears(1);
            DateTime fechaActu2 = fechaActu.AddYears(-1);
            DateTime fechaActu3 = fechaActu.AddYears(-2);
            String fechaActu0 = "-" + fechaActu.Year.ToString();
            String fechaActu11 = "-" + fechaActu1.Year.ToString();
            String fechaActu22 = "-" + fechaActu2.Year.ToString();
            String fechaActu33 = "-" + fechaActu3.Year.ToString();
            String vacio = "-";

            if (requiereHolograma == false)
            {
                ctlNroHolograma.Text = "";
                // When a constancia replaces the hologram, the number box is emptied and also
                // disabled.
                ctlNroHolograma.Enabled = false;
            }
            else if (ctlNroHolograma.Text == "" || fechaActu0 == ctlNroHolograma.Text.Trim() || fechaActu11 == ctlNroHolograma.Text.Trim()
                || fechaActu22 == ctlNroHolograma.Text.Trim() || fechaActu33 == ctlNroHolograma.Text.Trim() || vacio == ctlNroHolograma.Text.Trim())
            {
                System.Windows.Forms.MessageBox.Show("Ingrese el Número de Holograma ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                ctlNroHolograma.Focus();
                return false;
            }
            // The year is required in both modes; the constancia case returns true right after
            // this check.
            if (ctlAnoExo.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Ingrese el Año ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                ctlAnoExo.Focus();
                return false;
            }
            if (requiereHolograma == false)
            {
                return true;
            }

            bool hologramaExiste = false;
            // The first lookup runs only when the entered year equals the server year. The second
            // runs whenever the first did not find the number. Both get the server year and the
            // number as typed, untrimmed.
            if (ctlAnoExo.Text == fechaActu.Year.ToString())
            {
                hologramaExiste = Globales.ServicioRemoto.PagoTasaAnualHologramaExiste(fechaActu.Year.ToString(), ctlNroHolograma.Text);
            }
            if (hologramaExiste == false)
            {
                hologramaExiste = Globales.ServicioRemoto.PagoTasaAnualHologramaExiste2(fechaActu.Year.ToString(), ctlNroHolograma.Text);
            }


            if (hologramaExiste)
            {
                // A hologram that already exists is accepted only when this trámite's own annual
                // payment has exactly that number. If this trámite has no payment, or its payment
                // has a different number, another trámite used the number, and the box is reset to
                // the "-" plus year prefill.
                PagoTasaAnual v_pagoAniu = Globales.ServicioRemoto.PagoTasaAnualLeer(tramiteInmActual.NumeroTramite);
                if (v_pagoAniu == null)
                {
                    System.Windows.Forms.MessageBox.Show("El Número de Holograma ya fue registrado. Ingrese otro número", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    ctlNroHolograma.Text = "-" + fechaActu.Year.ToString();
                    ctlNroHolograma.Focus();
                    return false;
                }
                else if (v_pagoAniu.NroHolograma != ctlNroHolograma.Text)
                {
                    System.Windows.Forms.MessageBox.Show("El Número de Holograma ya fue registrado. Ingrese otro número", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    ctlNroHolograma.Text = "-" + fechaActu.Year.ToString();
                    ctlNroHolograma.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Rejects an empty year, and any year already present as AnoPago among the payments listed
        /// for the current carnet number, comparing trimmed text. When UltimoCarnet returns "",
        /// that empty number is what the payment listing receives.
        /// </summary>
        private bool ValidaIngAno()
        {
            if (this.ctlAnoExo.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Ingrese el año a ser exonerado ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                ctlAnoExo.Focus();
                return false;
            }

            List<PagoTasaAnual> listapagostasaanual = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(UltimoCarnet());
            foreach (PagoTasaAnual itempagosanuales in listapagostasaanual)
            {
                if (itempagosanuales.AnoPago == ctlAnoExo.Text.Trim())
                {
                    System.Windows.Forms.MessageBox.Show("El pago de ese año ya fue realizado", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    ctlAnoExo.Focus();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// First gate in UE_EtapasAprobar, where a false result closes the form.
        /// </summary>
        private bool ValidarExistePersona()
        {
            if (Beneficiario == null)
            {
                System.Windows.Forms.MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        #endregion

        #region metodoGrabar
        /// <summary>
        /// Records the exoneration at the UCI conformity stage. It reads this trámite's registered
        /// payment of type "5523" and saves an Exoneracion for that type. The record holds the
        /// chosen motive, the payment's amount (0 when there is no payment), currency 2, the server
        /// date and a fixed observation. If an exoneration already exists for the same trámite and
        /// type, it is modified instead, and the user is told the trámite is not finished yet.
        /// Exceptions go to SimException.LanzarError.
        /// </summary>
        private void GrabarExo()
        {
            try
            {
                ///Datos de Exoneracion
                Exoneracion v_exo = new Exoneracion();
                Exoneracion v_exoExiste = new Exoneracion();
                //Datos Monto
                List<PagoTramitePlantilla> listaplantilla = new List<PagoTramitePlantilla>();
                listaplantilla = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(m_tipoTramite);
                //Numero carnet
                List<Pagos> listapagos = new List<Pagos>();
                //Datos pagos registrados
                String NumCarnet = UltimoCarnet();
                if (NumCarnet != "")
                {
                    CarnetExtranjeria CarnetExtFilEnt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(NumCarnet);
                }
                listapagos = Globales.ServicioRemoto.PagosBuscarPorTramite(tramiteInmActual.NumeroTramite);
                Pagos v_pagoReg = new Pagos();
                //Buscando calculo de monto segun Plantilla de pago
                foreach (PagoTramitePlantilla item in listaplantilla)
                {
                    // For each template type, the first registered payment of that type is copied
                    // into v_pagoReg. The break ends only the inner loop, so when several template
                    // types match, the last one wins.
                    foreach (Pagos itemPagos in listapagos)
                    {
                        if (item.IdTipoPago == itemPagos.IdTipoPago)
                        {
                            v_pagoReg.IdTipoPago = item.IdTipoPago;
                            v_pagoReg.Importe = item.Importe;
                            v_pagoReg.IdMoneda = item.IdMoneda;
                            break;
                        }
                    }
                }
                {
                    // The amount comes from the registered payment of the fixed type "5523", not
                    // from the template match above.
                    Pagos v_pago1 = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "5523");
                    v_exo.NumeroTramite = tramiteInmActual.NumeroTramite;
                    v_exo.IdTipoPago = "5523";
                    // Tag holds the id set by cmbMotivoExo_Validating. If Tag was never set, the
                    // motive currently selected in the combo supplies the id.
                    if (cmbMotivoExo.Tag != null)
                    {
                        v_exo.IdMotivoExoneracion = Convert.ToInt32(cmbMotivoExo.Tag);
                    }
                    else if (cmbMotivoExo.Tag == null)
                    {
                        v_exo.IdMotivoExoneracion = ((Motivo)cmbMotivoExo.SelectedItem).IdMotivo;
                    }
                    if (v_pago1 == null)
                    {
                        v_exo.Monto = Convert.ToDecimal(0);
                    }
                    else
                    {
                        v_exo.Monto = v_pago1.Importe;
                    }
                    v_exo.IdMoneda = 2;
                    // Only the date part of the server time is stored.
                    v_exo.FechaHora = Convert.ToDateTime(Globales.ServicioRemoto.FechaActual().Date);
                    v_exo.Observacion = "EXONERACION TAE";
                    // There is one exoneration per trámite and payment type: the existing one is
                    // looked up by that pair to choose between register and modify.
                    v_exoExiste = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(v_exo.NumeroTramite, v_exo.IdTipoPago);
                    if (v_exoExiste == null)
                    {
                        Globales.ServicioRemoto.ExoneracionRegistrar(v_exo);
                    }
                    else if (v_exoExiste != null)
                    {
                        // The existing id is copied so that the modify targets the same record;
                        // the old record is passed along with the new values.
                        v_exo.IdExoneracion = v_exoExiste.IdExoneracion;
                        Globales.ServicioRemoto.ExoneracionModificar(v_exo, v_exoExiste);
                        System.Windows.Forms.MessageBox.Show("Los datos del trámite de exoneración fueron modificados. El trámite aún no finaliza ", "Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Builds the annual payment at the archive stage and hands it to UE.ObtenerPagoTA. It
        /// reads the "5523" exoneration saved earlier by GrabarExo and uses its trámite number and
        /// amount, so that exoneration must already exist. If this trámite already has an annual
        /// payment, only the number, hologram text and constancia flag are passed. Otherwise a full
        /// new record is built from the carnet, the year box and the exoneration.
        /// </summary>
        private void GrabarPagoTA()
        {
            try
            {
                ///Datos de Exoneracion
                Exoneracion v_exo = new Exoneracion();
                CarnetExtranjeria v_ce = new CarnetExtranjeria();

                //Datos Monto
                List<PagoTramitePlantilla> listaplantilla = new List<PagoTramitePlantilla>();
                listaplantilla = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(m_tipoTramite);
                //Numero carnet
                List<Pagos> listapagos = new List<Pagos>();
                //Datos pagos registrados
                String NumCarnet = UltimoCarnet();
                // Without a carnet number, v_ce stays a new empty CarnetExtranjeria, and its
                // default IdCarnet and NumeroCarnet go into a new payment.
                if (NumCarnet != "")
                {
                    v_ce = Globales.ServicioRemoto.CarnetExtranjeriaLeer(NumCarnet);
                }

                listapagos = Globales.ServicioRemoto.PagosBuscarPorTramite(tramiteInmActual.NumeroTramite);
                Pagos v_pagoReg = new Pagos();
                //Buscando calculo de monto segun Plantilla de pago
                foreach (PagoTramitePlantilla item in listaplantilla)
                {
                    foreach (Pagos itemPagos in listapagos)
                    {
                        if (item.IdTipoPago == itemPagos.IdTipoPago)
                        {
                            v_pagoReg.IdTipoPago = item.IdTipoPago;
                            v_pagoReg.Importe = item.Importe;
                            v_pagoReg.IdMoneda = item.IdMoneda;
                            break;
                        }
                    }
                }
                // Looked up with the same fixed type "5523" that GrabarExo uses.
                v_exo = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(tramiteInmActual.NumeroTramite, "5523");
                {
                    PagoTasaAnual v_pagoAniu = Globales.ServicioRemoto.PagoTasaAnualLeer(tramiteInmActual.NumeroTramite);
                    {
                        {
                            if (v_pagoAniu != null)
                            {
                                PagoTasaAnual v_pagoAniuTemp = new PagoTasaAnual();
                                v_pagoAniuTemp.NumeroTramite = v_exo.NumeroTramite;                                
                                // The hologram text is passed untrimmed here; the new-record
                                // branch trims it.
                                v_pagoAniuTemp.NroHolograma = ctlNroHolograma.Text;
                                v_pagoAniuTemp.ConstanciaPTA = chkConstanciaPTA.Checked;

                                UE.ObtenerPagoTA(v_pagoAniuTemp);
                            }
                            else
                            {
                                PagoTasaAnual v_pagoAniuNuevo = new PagoTasaAnual();
                                v_pagoAniuNuevo.NumeroTramite = v_exo.NumeroTramite;
                                // The year comes from ctlAnoExo, and currency is fixed at 2, as in
                                // GrabarExo.
                                v_pagoAniuNuevo.AnoPago = ctlAnoExo.Text.Trim();
                                v_pagoAniuNuevo.IdCarnet = v_ce.IdCarnet;
                                v_pagoAniuNuevo.NumeroCarnet = v_ce.NumeroCarnet;
                                v_pagoAniuNuevo.IdMoneda = 2;
                                // Both branches give the exoneration amount: 0 stays 0, and any
                                // other amount is copied.
                                if (v_exo.Monto == 0)
                                {
                                    v_pagoAniuNuevo.Importe = Convert.ToDecimal(0);
                                }
                                else
                                {
                                    v_pagoAniuNuevo.Importe = v_exo.Monto;
                                }

                                v_pagoAniuNuevo.NroHolograma = ctlNroHolograma.Text.Trim();
                                // New records are marked active and exonerated. The constancia
                                // flag follows the checkbox, and when the box is checked
                                // ValidaIngHolograma has already emptied the number.
                                v_pagoAniuNuevo.Activo = true;
                                v_pagoAniuNuevo.Exonerado = true;
                                v_pagoAniuNuevo.ConstanciaPTA = chkConstanciaPTA.Checked;                               

                                UE.ObtenerPagoTA(v_pagoAniuNuevo);                     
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
        /// Does the work of GrabarExo and GrabarPagoTA in one call: it saves the exoneration and
        /// then builds the annual payment. Unlike GrabarExo, the payment type and the currency come
        /// from the template match, not the fixed "5523" and 2.
        /// </summary>
        private void GrabarExoPagoTAE()
        {
            try
            {
                ///Datos de Exoneracion
                Exoneracion v_exo = new Exoneracion();
                CarnetExtranjeria v_ce = new CarnetExtranjeria();
                Exoneracion v_exo1 = new Exoneracion();
                Exoneracion v_exoExiste = new Exoneracion();
                //Datos Monto
                List<PagoTramitePlantilla> listaplantilla = new List<PagoTramitePlantilla>();
                listaplantilla = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(m_tipoTramite);
                //Numero carnet
                List<Pagos> listapagos = new List<Pagos>();
                //Datos pagos registrados
                String NumCarnet = UltimoCarnet();
                if (NumCarnet != "")
                {
                    v_ce = Globales.ServicioRemoto.CarnetExtranjeriaLeer(NumCarnet);
                }

                listapagos = Globales.ServicioRemoto.PagosBuscarPorTramite(tramiteInmActual.NumeroTramite);
                Pagos v_pagoReg = new Pagos();
                //Buscando calculo de monto segun Plantilla de pago
                foreach (PagoTramitePlantilla item in listaplantilla)
                {
                    foreach (Pagos itemPagos in listapagos)
                    {
                        if (item.IdTipoPago == itemPagos.IdTipoPago)
                        {
                            v_pagoReg.IdTipoPago = item.IdTipoPago;
                            v_pagoReg.Importe = item.Importe;
                            v_pagoReg.IdMoneda = item.IdMoneda;
                            break;
                        }
                    }
                }
                {
                    // v_pagoReg.IdTipoPago is the type of the last template item that matched a
                    // registered payment. With templates T1 and T2 and payments of both types, it
                    // holds T2; with no match it keeps the default of a new Pagos.
                    Pagos v_pago1 = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, v_pagoReg.IdTipoPago);
                    // v_exo is read before the save below, so the payment part works with the
                    // exoneration as it was before this call.
                    v_exo = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(tramiteInmActual.NumeroTramite, v_pagoReg.IdTipoPago);
                    v_exo1.NumeroTramite = tramiteInmActual.NumeroTramite;
                    v_exo1.IdTipoPago = v_pagoReg.IdTipoPago;
                    if (cmbMotivoExo.Tag != null)
                    {
                        v_exo1.IdMotivoExoneracion = Convert.ToInt32(cmbMotivoExo.Tag);
                    }
                    else if (cmbMotivoExo.Tag == null)
                    {
                        v_exo1.IdMotivoExoneracion = ((Motivo)cmbMotivoExo.SelectedItem).IdMotivo;
                    }
                    // The amount comes from the registered payment of the matched type, read into
                    // v_pago1 above.
                    v_exo1.Monto = v_pago1.Importe;
                    v_exo1.IdMoneda = v_pagoReg.IdMoneda;
                    v_exo1.FechaHora = Convert.ToDateTime(Globales.ServicioRemoto.FechaActual().Date);
                    v_exo1.Observacion = "EXONERACION TAE";

                    // Same register-or-modify choice as in GrabarExo, keyed on the trámite and the
                    // matched type.
                    v_exoExiste = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(v_exo1.NumeroTramite, v_exo1.IdTipoPago);

                    if (v_exoExiste == null)
                    {
                        Globales.ServicioRemoto.ExoneracionRegistrar(v_exo1);
                    }
                    else if (v_exoExiste != null)
                    {
                        v_exo1.IdExoneracion = v_exoExiste.IdExoneracion;
                        Globales.ServicioRemoto.ExoneracionModificar(v_exo1, v_exoExiste);
                        System.Windows.Forms.MessageBox.Show("Los datos del trámite de exoneración fueron modificados. El trámite aún no finaliza ", "Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    {
                        PagoTasaAnual v_pagoAniu = Globales.ServicioRemoto.PagoTasaAnualLeer(tramiteInmActual.NumeroTramite);
                        {
                            {
                                if (v_pagoAniu != null)
                                {
                                    PagoTasaAnual v_pagoAniuTemp = new PagoTasaAnual();
                                    v_pagoAniuTemp.NumeroTramite = v_exo.NumeroTramite;
                                    v_pagoAniuTemp.NroHolograma = ctlNroHolograma.Text;

                                    // Unlike GrabarPagoTA, neither branch here sets a constancia
                                    // flag on the payment it passes.
                                    UE.ObtenerPagoTA(v_pagoAniuTemp);                                    
                                }
                                else
                                {
                                    PagoTasaAnual v_pagoAniuNuevo = new PagoTasaAnual();
                                    v_pagoAniuNuevo.NumeroTramite = v_exo.NumeroTramite;
                                    v_pagoAniuNuevo.AnoPago = ctlAnoExo.Text.Trim();
                                    v_pagoAniuNuevo.IdCarnet = v_ce.IdCarnet;
                                    v_pagoAniuNuevo.NumeroCarnet = v_ce.NumeroCarnet;
                                    // Currency and amount of a new payment come from v_exo, the
                                    // exoneration read before this call.
                                    v_pagoAniuNuevo.IdMoneda = v_exo.IdMoneda;
                                    v_pagoAniuNuevo.Importe = v_exo.Monto;
                                    v_pagoAniuNuevo.NroHolograma = ctlNroHolograma.Text.Trim();
                                    v_pagoAniuNuevo.Activo = true;
                                    v_pagoAniuNuevo.Exonerado = true;
                                    
                                    UE.ObtenerPagoTA(v_pagoAniuNuevo);

                                }                              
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
        #endregion

        #region Cargar
        /// <summary>
        /// Restores saved choices when a trámite loads. The motive of the first exoneration whose
        /// trámite number matches is selected through SelectedValue. The hologram number and year
        /// come from this trámite's annual payment and replace the prefills. Selecting by value
        /// does not change cmbMotivoExo.Tag, which only cmbMotivoExo_Validating sets.
        /// </summary>
        private void CargarDatosMotivoExo()
        {
            try
            {
                List<Exoneracion> v_colExonera = Globales.ServicioRemoto.ExoneracionListarPorTramite(tramiteInmActual.NumeroTramite);
                PagoTasaAnual v_pagosAniu = Globales.ServicioRemoto.PagoTasaAnualLeer(tramiteInmActual.NumeroTramite);
               
                // A null list is skipped, and an empty one selects nothing.
                if (v_colExonera != null)
                {
                    // Datos de Exoneracion
                    foreach (Exoneracion v_exo in v_colExonera)
                    {
                        if (tramiteInmActual.NumeroTramite == v_exo.NumeroTramite)
                        {
                            cmbMotivoExo.SelectedValue = v_exo.IdMotivoExoneracion;
                            break;
                        }
                    }
                }
                //Datos de Holograma
                if (v_pagosAniu != null)
                {
                    // When the trámite has no annual payment, the boxes keep what they had, such
                    // as the default year set in Load.
                    ctlNroHolograma.Text = v_pagosAniu.NroHolograma;
                    ctlAnoExo.Text = v_pagosAniu.AnoPago;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        #endregion

        #region ValidacionesEtapas

        /// <summary>
        /// Lets the trámite go on when the beneficiary passes ValidarPersonaCM or
        /// ValidaConyugePeruano. Only when both fail does it warn, naming the calidad's Sigla, and
        /// return false. Both checks always run, so the family lookup happens even when the first
        /// check passed.
        /// </summary>
        private bool validaDatosExpediente()
        {
            bool v_cmv = true;
            bool rpta = true;

            if (ValidarPersonaCM() == false)
            {
                v_cmv = false;
            }

            if (ValidaConyugePeruano() == false)
            {
                rpta = false;
            }

            if (v_cmv == false && rpta == false)
            {
                System.Windows.Forms.MessageBox.Show("Extranjero con Tipo de Calidad Migratoria " + Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla + "  no puede realizar este Trámite", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the Activo flag of the beneficiary's calidad in CalidadMigratoriaMaestro.
        /// UE_EtapasAprobar blocks the beneficiary-association stage when this is false.
        /// </summary>
        private bool ValidaCalMigActiva()
        {
            bool activa = false;
            if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo == true)
            {
                activa = true;
            }
            else if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo == false)
            {
                activa = false;
            }
            return activa;
        }

        /// <summary>
        /// Returns true when the calidad sigla is "FPB". It also returns true when a family member
        /// is a spouse with code "PER": parentesco must equal parameter ID_PARENTESCO_ESPOSA or
        /// ID_PARENTESCO_ESPOSO. Nationality decides when it is set; the birth country decides only
        /// when nationality is null. A spouse with no nationality and birth country "PER" counts. A
        /// spouse with any other nationality code does not, whatever the birth country.
        /// </summary>
        private bool ValidaConyugePeruano()
        {
            bool esConyugePeruano = false;
            List<Familiar> colFamiliar = new List<Familiar>();

            if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla.Trim() == "FPB")
            {
                esConyugePeruano = true;
                return esConyugePeruano;
            }

            // Family is looked up by the trámite's IdPersona, not through Beneficiario.
            colFamiliar = Globales.ServicioRemoto.FamiliarListarPorPersona(tramiteInmActual.IdPersona);
            if (colFamiliar.Count != 0)
            {
                foreach (Familiar f in colFamiliar)
                {
                    if (Convert.ToInt32(f.IdParentesco) == Convert.ToInt32(Globales.ParametroMaestro["ID_PARENTESCO_ESPOSA"]) || Convert.ToInt32(f.IdParentesco) == Convert.ToInt32(Globales.ParametroMaestro["ID_PARENTESCO_ESPOSO"]))
                    {
                        if (f.IdPaisNacionalidad != null)
                        {
                            if (f.IdPaisNacionalidad.Trim() != "PER")
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (f.IdPaisNacimiento.Trim() != "PER")
                                continue;
                        }
                        esConyugePeruano = true;
                        return esConyugePeruano;
                    }
                }
            }
            return esConyugePeruano;
        }
        #endregion
        /// <summary>
        /// Fills girdPagosETA with the carnet's past annual payments. The carnet is read again
        /// through UltimoCarnet, and if no number is found the carnet loaded earlier is used. The
        /// result is copied into a new list and bound through PagosOldETAbindingSource, and
        /// pagosListaETA keeps that same list for ImprimirConstancia.
        /// </summary>
        private void CargarPagosETA()
        {
            try
            {
                String NumCarnet = UltimoCarnet();
                if (NumCarnet != "")
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(NumCarnet);
                }
                if (v_carnetExtranjeria != null)
                {
                    pagosListaETA = new List<PagoTasaAnual>(Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(v_carnetExtranjeria.NumeroCarnet));

                    PagosOldETAbindingSource.DataSource = pagosListaETA;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Clears every control, returns the user controls to editable, then drops all loaded
        /// state. Handlers that check tramiteInmActual or Beneficiario for null then see no
        /// trámite. The hologram keeps its "-" + year prefill, and the constancia box stays
        /// disabled until the archive stage.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            //Limpiar Controles
            UB.LimpiarControlBeneficiario();
            Funciones.LimpiarControles(grupoCE, true, false, true);
            Funciones.LimpiarControles(grupoDatosGenerales, true, false, true);
            Funciones.LimpiarControles(grupoHolograma, true, false, true);
            // Unbinding the source empties the past-payment grid.
            PagosOldETAbindingSource.DataSource = null;

            // The stage handlers open these fields, so they are locked again here, and nothing can
            // be typed until a trámite loads.
            ctlNroHolograma.ReadOnly = true;
            ctlAnoExo.ReadOnly = true;
            cmbMotivoExo.Enabled = false;

            UE.LimpiarControlEtapas();
            // UT and UB become editable again, undoing the read-only mode set for trámites not in
            // state "P".
            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);
            //Limpiar y Habilitar
            UB.InicializarVariablesBeneficiario();
            UB.HabilitaAsocBen(false);
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();
            tramiteInmActual = null;
            Beneficiario = null;
            pagosListaETA = null;
            v_carnetExtranjeria = null;

            ctlNroHolograma.Text = "-" + fechaActu.Year.ToString();
            chkConstanciaPTA.Enabled = false;

        }

        /// <summary>
        /// Runs when a trámite is loaded, and is also called from ActualizarTramite. It sets the
        /// shared state, fills in beneficiary, carnet and saved choices, then opens or locks fields
        /// by current stage and finally by trámite state. The state checks come last, so they
        /// override the stage settings.
        /// </summary>
        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            // Beneficiario is read before the carnet load below, because UltimoCarnet depends on
            // it.
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            if (tramiteInmActual != null)
            {
                UB.CargarDatosPersona(tramiteInmActual);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UB.CargarEtapa(m_etapaActual);

                // Carnet data loads first, then the saved motive, hologram and year, which
                // overwrite the prefills.
                CargarDatosCarExt(tramiteInmActual.IdPersona);
                //Datos adicionales
                CargarDatosMotivoExo();

                // Beneficiary association is enabled whenever the current stage is in state "I"
                // and is any stage other than ID_ETAPA_ASOC_BENEF.
                if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(true);
                }
                // At the UCI conformity stage in state "I", only the motive is editable; hologram,
                // year and constancia stay locked.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) && m_etapaActual.Estado == "I")
                {
                    cmbMotivoExo.Enabled = true;
                    cmbMotivoExo.Focus();
                    ctlNroHolograma.ReadOnly = true;
                    ctlAnoExo.ReadOnly = true;
                    chkConstanciaPTA.Enabled = false;
                }
              
                // At the archive stage, the hologram, year and constancia fields open whatever the
                // stage state. The prefill is reset only when the state is "I".
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVO_DINM"]))
                {
                    ctlNroHolograma.ReadOnly = false;
                    ctlAnoExo.ReadOnly = false;
                    chkConstanciaPTA.Enabled = true;
                    if (m_etapaActual.Estado == "I")
                    {
                        if (chkConstanciaPTA.Checked == true)
                        {
                            ctlNroHolograma.Text = "";
                        }
                        else
                        {
                            ctlNroHolograma.Text = "-" + fechaActu.Year.ToString();
                        }
                    }
                }
               
                // Any trámite not in state "P" becomes fully read-only, which overrides the
                // stage-based settings above.
                if (tramiteInmActual.EstadoActual != "P")
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    UB.HabilitaAsocBen(false);
                    ctlNroHolograma.ReadOnly = true;
                    ctlAnoExo.ReadOnly = true;
                    chkConstanciaPTA.Enabled = false;
                    grupoDatosGenerales.Enabled = false;
                    UE.RetroEMostrar(false);

                    if (tramiteInmActual.EstadoActual == "A")
                    {
                        // For a trámite in state "A", the stored annual payment decides whether
                        // printing is offered: the question is asked only when ConstanciaPTA is
                        // true.
                        PagoTasaAnual v_pagoAniu11 = Globales.ServicioRemoto.PagoTasaAnualLeer(tramiteInmActual.NumeroTramite);
                        if (v_pagoAniu11.ConstanciaPTA == true)
                        {
                            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("¿ Desea imprimir la constancia de Tasa Anual de Extranjería ?", "Mensaje", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                            // Convert.ToString of a DialogResult gives its enum name, so "Yes"
                            // means the user chose Yes. Choosing No returns early and skips the
                            // year focus at the end.
                            if (Convert.ToString(dr) == "Yes")
                            {
                                ImprimirConstancia();
                            }
                            else
                                return;
                        }
                    }
                }
                // State "P" reopens stages, payments and general data. Web trámites still keep the
                // year and the stages read-only.
                if (tramiteInmActual.EstadoActual == "P")
                {
                    UE.ControlEtapaModoLectura(false); UP.ControlPagoModoLectura(false); UE.RetroEMostrar(true);
                    grupoDatosGenerales.Enabled = true;
                    if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
                    {
                        ctlAnoExo.ReadOnly = true;
                        UE.ControlEtapaModoLectura(true);
                    }
                }

                // Focus moves to the year only if it is still empty.
                if (ctlAnoExo.Text == "")
                {
                    ctlAnoExo.Focus();
                }

            }
        }
        /// <summary>
        /// The web check and the reload use tramiteInmActual, while the passed tramiteInm goes to
        /// UE. The reload makes sure the current stage is computed from server state.
        /// </summary>
        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
                {
                    System.Windows.Forms.MessageBox.Show("NO se puede Aprobar etapas del trámite " + tramiteInmActual.NumeroTramite + " porque es un trámite realizado vía WEB", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                // Cancelar is never assigned in this handler, so neither the web refusal nor a
                // successful approval cancels UT's action. The approval uses m_etapaActual from
                // the reload and the current m_tipoTramite.
                UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

            }
        }
        /// <summary>
        /// Same flow as UT_EtapasAprobar, but for registering: the web check and the reload use
        /// tramiteInmActual, the stages are loaded for the passed trámite, and Cancelar is never
        /// assigned.
        /// </summary>
        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {

                if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
                {
                    System.Windows.Forms.MessageBox.Show("NO se puede Registrar etapas del trámite " + tramiteInmActual.NumeroTramite + " porque es un trámite realizado vía WEB", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }

        /// <summary>
        /// Only the trámite reference is replaced; Beneficiario, carnet and stage stay as they
        /// were.
        /// </summary>
        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
        }
        /// <summary>
        /// Takes the newly chosen person as beneficiary and reloads the CE data for them. When
        /// UB.ValidarPersona rejects the person, stages and UT are locked while UB stays editable
        /// so another person can be picked; otherwise all three are editable. Cancelar is not set.
        /// </summary>
        private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            this.Beneficiario = persona;
            // The CE group is cleared first, so a person without a carnet does not keep the
            // previous person's carnet data on screen.
            Funciones.LimpiarControles(grupoCE, true, false, true);
            CargarDatosCarExt(Beneficiario.IdPersona);

            if (UB.ValidarPersona() == false)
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

        /// <summary>
        /// Checks run before UE registers a stage. Web trámites are cancelled. For every stage
        /// except ID_ETAPA_RECEPCION_DINM, the beneficiary must have a carnet and pass
        /// validaDatosExpediente, otherwise Cancelar is set. When the beneficiary-association stage
        /// is in state "F", the general data and the hologram and year fields open.
        /// </summary>
        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // UE's tipoTramite replaces the stored one, which later saves use for the payment
            // template lookup.
            this.m_tipoTramite = tipoTramite;

            if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
            {
                System.Windows.Forms.MessageBox.Show("NO se puede Aprobar etapas del trámite " + tramiteInmActual.NumeroTramite + " porque es un trámite realizado vía WEB", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                Cancelar = true;
                return;
            }
            // The reception stage skips the carnet and calidad checks.
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                if (ValidarPersonaCE() == false)
                {
                    Cancelar = true;
                    return;
                }
                if (validaDatosExpediente() == false)
                {
                    Cancelar = true;
                    return;
                }

                UB.CargarEtapa(etapaActual);

                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
                {
                    this.grupoDatosGenerales.Enabled = true;
                    this.ctlNroHolograma.ReadOnly = false;
                    this.ctlAnoExo.ReadOnly = false;
                    Cancelar = false;
                }
            }
        }
        /// <summary>
        /// Checks run before UE approves a stage, in order; the first failure sets Cancelar and
        /// returns. A missing beneficiary also closes the form. The association stage in state "I"
        /// needs an active calidad. The UCI conformity stage in state "I" needs a fitting motive
        /// and then saves the exoneration. The archive stage, in any state, needs a valid hologram
        /// and year and then builds the annual payment.
        /// </summary>
        private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            this.m_tipoTramite = tipoTramite;

            if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
            {
                System.Windows.Forms.MessageBox.Show("NO se puede Aprobar etapas del trámite " + tramiteInmActual.NumeroTramite + " porque es un trámite realizado vía WEB", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                Cancelar = true;
                return;
            }
            if (!ValidarExistePersona())
            {
                Cancelar = true;
                // The whole form is closed, not just the approval cancelled.
                this.Close();
                return;
            }
            if (ValidarPersonaCE() == false)
            {
                Cancelar = true;
                return;
            }
            if (validaDatosExpediente() == false)
            {
                Cancelar = true;
                return;
            }


            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I" && ValidaCalMigActiva() == false)
            {

                System.Windows.Forms.MessageBox.Show("La Calidad Migartoria de la Persona no se encuentra activa. Registre la Calidad Migratoria correcta", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                Cancelar = true;
                return;
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) && etapaActual.Estado == "I")
            {
                // If the first call fails, the method returns. If it passes, the else-if calls
                // ValidarPersonaMotivo a second time before GrabarExo runs.
                if (ValidarPersonaMotivo() == false)
                {
                    Cancelar = true;
                    return;
                }
                else if (ValidarPersonaMotivo() == true)
                {
                    Cancelar = false;
                    GrabarExo();
                }
            }

            // The archive-stage check runs for any Estado, unlike the two checks above, which
            // require "I".
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVO_DINM"]))
            {
                if (ValidaIngHolograma() == false)
                {
                    // On failure the user is taken back to the registration tab, with focus on the
                    // hologram box.
                    tabExoTAE.SelectedIndex = 0;
                    ctlNroHolograma.Focus();
                    Cancelar = true;
                    return;
                }
                else if (ValidaIngHolograma() == true)
                {
                    Cancelar = false;
                    // When ValidaIngHolograma passes, it has run twice by this point. Its server
                    // lookups run twice, and so does its clearing of the box when a constancia is
                    // chosen.
                    GrabarPagoTA();

                }


            }
        }
        /// <summary>
        /// Adjusts the screen for the stage UE reports, each case only when that stage's Estado is
        /// "I". Association turns off beneficiary association and shows the registration tab. UCI
        /// conformity opens only the motive and shows the registration tab. Archive locks the
        /// general data, opens hologram, year and constancia, and resets the number to match the
        /// checkbox.
        /// </summary>
        private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {

            this.m_tipoTramite = tipoTramite;
            if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
            {
                System.Windows.Forms.MessageBox.Show("NO se puede Aprobar etapas del trámite " + tramiteInmActual.NumeroTramite + " porque es un trámite realizado vía WEB", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                Cancelar = true;
                return;
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
            {
                UB.HabilitaAsocBen(false);
                tabExoTAE.SelectedIndex = 0;
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) && etapaActual.Estado == "I")
            {
                cmbMotivoExo.Enabled = true;
                cmbMotivoExo.Focus();
                ctlNroHolograma.ReadOnly = true;
                ctlAnoExo.ReadOnly = true;
                chkConstanciaPTA.Enabled = false;
                tabExoTAE.SelectedIndex = 0;
                Cancelar = false;
            }


            // The prefill matches chkConstanciaPTA_CheckedChanged: empty for a constancia, "-"
            // plus the year otherwise.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVO_DINM"]) && etapaActual.Estado == "I")
            {
                grupoDatosGenerales.Enabled = false;
                ctlNroHolograma.ReadOnly = false;
                ctlAnoExo.ReadOnly = false;
                chkConstanciaPTA.Enabled = true;
                Cancelar = false;
                if (chkConstanciaPTA.Checked == true)
                {
                    ctlNroHolograma.Text = "";
                }
                else
                {
                    ctlNroHolograma.Text = "-" + fechaActu.Year.ToString();
                }               
            }
        }

        /// <summary>
        /// Adjusts the screen for the stage UE reports with Estado "F", then reads the trámite
        /// again to see whether it has reached state "A". That result stays in a local and does not
        /// replace tramiteInmActual.
        /// </summary>
        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            this.m_tipoTramite = tipoTramite;
            if ((tramiteInmActual.IdTipoTramite == 65) && (tramiteInmActual.NumeroTramite.Substring(0, 2) == "SW"))
            {
                System.Windows.Forms.MessageBox.Show("NO se puede Aprobar etapas del trámite " + tramiteInmActual.NumeroTramite + " porque es un trámite realizado vía WEB", "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                Cancelar = true;
                return;
            }

            UB.CargarEtapa(etapaActual);

            // The association stage in state "F" turns off beneficiary association.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
            {
                UB.HabilitaAsocBen(false);            
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) && etapaActual.Estado == "F")
            {
                cmbMotivoExo.Enabled = false;
                ctlNroHolograma.ReadOnly = true;
                ctlAnoExo.ReadOnly = true;
                chkConstanciaPTA.Enabled = false;
                Cancelar = false;
            }
            // The archive stage in "F" leaves hologram and year editable; the "A" check below
            // locks them again once the trámite has ended.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVO_DINM"]) && etapaActual.Estado == "F")
            {
                ctlNroHolograma.ReadOnly = false;
                ctlAnoExo.ReadOnly = false;
                Cancelar = false;
            }

            TramiteInm p_TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);

            // State "A" locks the hologram fields, refreshes UT's state display and puts stages
            // and payments in read-only mode.
            if (p_TramiteInm.EstadoActual == "A")
            {
                ctlNroHolograma.ReadOnly = true;
                ctlAnoExo.ReadOnly = true;
                chkConstanciaPTA.Enabled = false;
                UT.ActualilizarEstadoTramite();
                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);

            }
        }
        /// <summary>
        /// Takes the trámite object sent by UE and shows it read-only. Beneficiario is not reloaded
        /// here, so the carnet lookup in CargarDatosCarExt uses the person already set.
        /// </summary>
        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            this.tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            CargarDatosCarExt(tramiteInmActual.IdPersona);
            UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
        }
        /// <summary>
        /// Cancels UE's action when UP.PagosTotalIngresados returns false. Cancelar is never set
        /// back to false here.
        /// </summary>
        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (UP.PagosTotalIngresados() == false)
            {
                Cancelar = true;
            }
        }

        /// <summary>
        /// Keeps ctlAnoExo a four-digit year within a window around the server year. Each rejection
        /// shows a message, puts the server year back and returns. e.Cancel is never set, so focus
        /// can still move on. Accepted years run from fechaActu's year minus 25 up to fechaActu's
        /// year: with server year Y, Y and Y-25 pass, while Y+1 and Y-26 are replaced by Y.
        /// </summary>
        private void ctlAnoExo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ctlAnoExo.Text != "")
            {
                // "0000", and any length other than four, are rejected before the date parse.
                if (ctlAnoExo.Text == "0000")
                {
                    System.Windows.Forms.MessageBox.Show("Ingrese bien el Año a pagar", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    ctlAnoExo.Focus();
                    ctlAnoExo.Text = Convert.ToString(this.fechaActu.Year);
                    return;
                }
                else if (ctlAnoExo.Text.Length != 4)
                {
                    System.Windows.Forms.MessageBox.Show("Ingrese bien el Año a pagar", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    ctlAnoExo.Focus();
                    ctlAnoExo.Text = Convert.ToString(this.fechaActu.Year);
                    return;
                }
                else
                {
                    // The year becomes a date as "01/01/" plus the year. Day and month are both
                    // 01, so the parse does not depend on day-month order.
                    string etAno = ctlAnoExo.Text;
                    string etAno1 = "01/01/" + etAno;
                    string etAno2 = "01/01/1990";

                    DateTime fecha0 = Convert.ToDateTime(etAno1);
                    DateTime fecha1 = Convert.ToDateTime(etAno2);

                    // Any year from the server year plus one onward is rejected.
                    if (fecha0.Year >= this.fechaActu.AddYears(1).Year)
                    {
                        System.Windows.Forms.MessageBox.Show("No se puede registrar el Año seleccionado", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        ctlAnoExo.Focus();
                        ctlAnoExo.Text = Convert.ToString(this.fechaActu.Year);
                        return;
                    }
                    else
                    {
                        // The lower bound is the server year minus 25. A year below it is
                        // rejected; the bound itself is allowed.
                        int aniofech = this.fechaActu.AddYears(-25).Year;
                        if (fecha0.Year < aniofech)
                        {
                            System.Windows.Forms.MessageBox.Show("No se puede registrar el Año seleccionado", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            ctlAnoExo.Focus();
                            ctlAnoExo.Text = Convert.ToString(this.fechaActu.Year);
                            return;
                        }
                    }

                    return;
                }
            }
            else
            {
                // Empty input is also rejected and refilled with the server year.
                System.Windows.Forms.MessageBox.Show("Ingrese el Año a pagar", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                ctlAnoExo.Focus();
                ctlAnoExo.Text = Convert.ToString(this.fechaActu.Year);
            }
        }
        #endregion

    }
}
