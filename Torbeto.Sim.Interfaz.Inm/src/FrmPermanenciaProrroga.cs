/*
 * Runs a Windows Forms screen for a permanence prórroga trámite. The user loads a trámite through
 * the UserTramite control, and UT_TramiteCargado then reads its beneficiary, trámite state and
 * current stage and turns buttons, groups and the user controls on or off. Stage events raised by
 * UserEtapas go to handlers that check the person, ubigeo, payments and saved prórroga, and set
 * Cancelar to stop an approval. DiasMulta turns the gap between the carnet's residence expiry and
 * the trámite's registration date into a count of fine quarters that UserPagos loads, and
 * cmdGrabDP_Click registers or modifies the prórroga record. Most handlers share tramiteInmActual,
 * Beneficiario and m_etapaActual, so a trámite must be loaded before they run, and every read goes
 * through Globales.ServicioRemoto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using rtpFichaPagos = Torbeto.Sim.Interfaz.Comun.Reportes.rtpFichaPagos;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermanenciaProrroga : Form
    {
        #region Declarar variables

        /// <summary>
        /// Holds the id of the person's latest migratory movement, copied in UE_EtapasAprobar and
        /// written onto the trámite through TramiteInmModificaridMovMigr.
        /// </summary>
        private string m_idTramite = "";
        /// <summary>
        /// Last prórroga read for the current trámite. Several methods reread it before use, so its
        /// value depends on which of them ran last.
        /// </summary>
        private Prorroga m_prorroga;
        /// <summary>
        /// Person of the loaded trámite. It is reread whenever a trámite loads, and UB can replace
        /// it. Most validations and the payments tab read it and treat null as "no person
        /// associated".
        /// </summary>
        private Persona Beneficiario;
        /// <summary>
        /// Set only by cmdExpediente_Click. The payment, exoneration and print methods,
        /// ValidarTramite and the "F" case of ValidarEtapas read this field, not tramiteInmActual.
        /// </summary>
        private TramiteInm m_tramite;
        private TramiteInm v_tramite;
        private Persona m_persona;
        private bool m_HayMulta;
        /// <summary>
        /// Carnet read by the validation methods. Each of them rereads it and overwrites the
        /// previous value.
        /// </summary>
        private CarnetExtranjeria v_carnetExtranjeria;
        /// <summary>
        /// Carnet read by DiasMulta and by the approved-state display in UT_TramiteCargado, for its
        /// residence expiry.
        /// </summary>
        private CarnetExtranjeria m_carnetExt;
        private List<PagoTasaAnual> col_pago;

        private List<Pagos> m_pagosLista = new List<Pagos>();
        private List<MovMigra> m_movmigraLista = new List<MovMigra>();
        /// <summary>
        /// Server date, read once when the form is built. DiasMulta and the carnet checks compare
        /// against it, so it does not advance while the form stays open.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();

        private bool m_inhabilitarGridCellValidating = false;
        /// <summary>
        /// Current stage as reported by UE.EtapaActual. The stage rules, the payments tab and the
        /// approval handlers read it, and it is refreshed each time the trámite is reread.
        /// </summary>
        private EtapaTramiteInm m_etapaActual;
        private List<Persona> m_listaBeneficiarios;
        private List<Prorroga> m_listaProrrogas;

        /// <summary>
        /// Trámite type passed to UE when it approves or registers a stage.
        /// </summary>
        private int m_tipoTramite = (int)TipoTramiteIMN.PRO_PERM;
        /// <summary>
        /// The trámite the form works on. Most handlers and helpers dereference it, so a trámite
        /// must be loaded first; UT_LimpiarControles sets it back to null.
        /// </summary>
        private TramiteInm tramiteInmActual;

        private CambioCalMig m_CCM;
        /// <summary>
        /// Null until cmdResolucion_Click has found or created a resolution document. Its value
        /// decides whether the next click opens the dialog to create or to edit.
        /// </summary>
        private DocumentoOficial m_DocumentoResolucion;

        /// <summary>
        /// Type code of the beneficiary's migratory quality, taken from CalidadMigratoriaMaestro
        /// when a trámite loads and passed to UP.CargarPagos. It starts as "T" and
        /// UT_LimpiarControles resets it to "R".
        /// </summary>
        private string tipoCalidad = "T";
        private TimeSpan Dias2;
        private int NroVez;
        private List<DocumentoAdjunto> colDocAdjuntos;
        private DocPersona m_documperso;
        private List<PagoTasaAnual> pagosTAE;
        /// <summary>
        /// Set by DiasMulta: true when the late days fall in the 91 to 365 band, false when there
        /// are 90 or fewer. It goes to UP.CargarPagos together with m_diasMulta.
        /// </summary>
        private bool m_multa = false;
        private int diasExcedidos;
        /// <summary>
        /// Holds the number of fine quarters, 0 to 4, chosen by DiasMulta, not a count of days.
        /// pagePagos_Enter uses it as the import of a missing payment when m_HayMulta is set.
        /// </summary>
        private int m_diasMulta;
        /// <summary>
        /// Null makes the Load handler open the trámite search. A value makes it build a
        /// UserTramite for that number instead.
        /// </summary>
        private string numTramite = "";
        /// <summary>
        /// DenegTram, DenegPers and DenegExtr count runs of the three person alert checks. Each
        /// check runs only while its counter is 0, so each alert dialog appears at most once per
        /// form instance.
        /// </summary>
        private int DenegTram;
        private int DenegPers;
        private int DenegExtr;
        private List<TramiteInm> m_personatramiteDenegados = new List<TramiteInm>();
        private List<PersonaNoAutorizada> m_personaNoAuto;
        private List<ExtranjeroNoTramites> m_ENT1;
        private Extranjero m_extranjero;
        private Dependencia m_dependencia;
        private Ubigeo m_ubigeo;
        private List<Ubigeo> m_ubigeoList;
        private JefaturaZonalDep m_jzd01;
        private JefaturaZonalDep m_jzd02;
        private List<TramiteInm> m_listatramitePrevio = new List<TramiteInm>();
        private List<TramiteInm> m_listatramitePrevio2 = new List<TramiteInm>();
        /// <summary>
        /// A fixed date that does not depend on the current culture.
        /// </summary>
        private DateTime FechaCambNL = new DateTime(2017, 3, 28);

        #endregion

        #region Formulario

        /// <summary>
        /// Without a number the form starts empty, and FrmPermanenciaProrroga_Load opens the
        /// trámite search.
        /// </summary>
        public FrmPermanenciaProrroga()
        {
            numTramite = null;
            InitializeComponent();
        }
        /// <summary>
        /// With a number, FrmPermanenciaProrroga_Load loads that trámite directly through a new
        /// UserTramite.
        /// </summary>
        public FrmPermanenciaProrroga(String numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }
        /// <summary>
        /// Shows the deny, withdrawal, save, associated-payment and exonerate options before any
        /// trámite is loaded. It then either runs the search of the designer's UserTramite or, for
        /// a given number, replaces that control.
        /// </summary>
        private void FrmPermanenciaProrroga_Load(object sender, EventArgs e)
        {
            UT.MostrarDenegar = true;
            UT.MostrarDesestimiento = true;
            UP.MostrarGrabar = true;
            UP.MostrarBuscarPagosAsociados = true;
            UP.MostrarExonerar = true;
            if (numTramite == null)
            {
                UT.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                // The designer instance is removed and a new UserTramite is built for numTramite.
                // Its four events are wired again here because the designer wiring belonged to the
                // removed instance; without them no loaded trámite would reach this form.
                tabPage1.Controls.Remove(UT);
                UT = new UserTramite(numTramite, TipoTramiteIMN.PRO_PERM);
                UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(UT_EtapasAprobar);
                UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(UT_EtapasRegistrar);
                UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(UT_LimpiarControles);
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(UT_TramiteCargado);
                UT.Location = new System.Drawing.Point(6, 4);
                tabPage1.Controls.Add(UT);
            }
            // Beneficiary association stays disabled. Every HabilitaAsocBen call in this form
            // passes false.
            UB.HabilitaAsocBen(false);
        }

        public void cmdBuscarTramite_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Refreshes the trámite from the service whenever a tab is chosen and, with no trámite
        /// loaded, sends the user back to the first tab. ActualizarTramite reruns
        /// UT_TramiteCargado, so enabled and read-only states follow the stored trámite after each
        /// tab change.
        /// </summary>
        private void tabProrroga_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (tabProrroga.SelectedTab == null)
            {
                return;
            }

            switch (tabProrroga.SelectedTab.Name)
            {
                case "tabPage1": //Datos Generales

                    // The first tab needs no message; the user is simply kept there until a
                    // trámite is loaded.
                    if (tramiteInmActual == null)
                    {
                        tabProrroga.SelectedIndex = 0;
                        return;
                    }
                    // Stages are reloaded from the trámite held before the reread;
                    // ActualizarTramite then replaces it and reapplies UT_TramiteCargado.
                    UE.CargarEtapas(tramiteInmActual);
                    UT.CargarEtapas(tramiteInmActual);
                    ActualizarTramite();

                    break;

                case "tabPage2": //Etapas

                    if (tramiteInmActual == null)
                    {
                        tabProrroga.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pueden mostrar las Etapas", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Here ActualizarTramite runs before the two CargarEtapas calls, so the stage
                    // lists are built from the freshly read trámite.
                    ActualizarTramite();
                    UT.CargarEtapas(tramiteInmActual);
                    UE.CargarEtapas(tramiteInmActual);
                    // DiasMulta runs so that m_multa and m_diasMulta are current when payments
                    // load later. Trámites not in state "P" are then put in read-only mode.
                    DiasMulta();
                    if (tramiteInmActual.EstadoActual != "P")
                    {
                        UT.ActivarControlesporEstado(false);
                        UB.ActivarControlesporEstado(false);
                        UE.ControlEtapaModoLectura(true);
                        UP.ControlPagoModoLectura(true);
                    }

                    break;

                case "tabPage3": //Pagos

                    if (tramiteInmActual == null)
                    {
                        tabProrroga.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pueden mostrar los pagos", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Without a beneficiary the payment actions are hidden and the trámite is not
                    // reread. With one, the trámite is reread first so state rules apply before
                    // payments load.
                    if (Beneficiario == null)
                    {
                        UP.MostrarGrabar = false;
                        UP.MostrarBuscarPagosAsociados = false;
                        UP.MostrarExonerar = false;
                        UP.MostrarOrdenCobranza = false;
                    }
                    else if (Beneficiario != null)
                    {
                        ActualizarTramite();
                        UP.MostrarGrabar = true;
                        UP.MostrarBuscarPagosAsociados = true;
                        UP.MostrarExonerar = true;
                        UP.MostrarOrdenCobranza = false;
                    }

                    // The fine is recomputed right before payments load because UP.CargarPagos
                    // receives m_multa and m_diasMulta.
                    DiasMulta();
                    UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                    if (UP.PagosIngresados()) // si hay pagos ingresados que ya no se puedan hacer cambios
                    {
                        UP.SoloLecturaGrilla = false;

                        UP.HabilitarGrabar = false;
                        UP.HabilitarBuscarPagosAsociados = false;
                        UP.HabilitarExonerar = false;
                        UP.HabilitarOrdenCobranza = false;
                    }
                    else
                    {
                        // With no payments entered, actions are enabled in two cases: the
                        // association stage still open ("I"), or any other stage not in state "I".
                        // Other combinations, and a null current stage, leave the flags as they
                        // were.
                        if (m_etapaActual != null)
                        {
                            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                            {
                                UP.SoloLecturaGrilla = false;

                                UP.HabilitarGrabar = true;
                                UP.HabilitarBuscarPagosAsociados = true;
                                UP.HabilitarExonerar = true;
                                UP.HabilitarOrdenCobranza = false;
                            }
                            else if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado != "I")
                            {
                                UP.SoloLecturaGrilla = false;

                                UP.HabilitarGrabar = true;
                                UP.HabilitarBuscarPagosAsociados = true;
                                UP.HabilitarExonerar = true;
                                UP.HabilitarOrdenCobranza = false;
                            }
                        }
                    }

                    break;
            }
        }
        /// <summary>
        /// Builds m_pagosLista from the payment template of m_tramite's type, pairing each template
        /// row with a registered payment of the same IdTipoPago. A null list, or one already
        /// filled, returns at once, so later entries keep the first result. It reads m_tramite,
        /// which only cmdExpediente_Click sets.
        /// </summary>
        private void pagePagos_Enter(object sender, EventArgs e)
        {
            try
            {
                if (m_pagosLista == null)
                {
                    return;
                }

                if (m_pagosLista.Count > 0)
                {
                    return;
                }
                m_pagosLista = new List<Pagos>();
                List<PagoTramitePlantilla> pagosPlantillaLista = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(m_tramite.IdTipoTramite);
                List<Pagos> pagosLista = Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramite.NumeroTramite);
                Pagos pagoTemp = new Pagos();
                // Each template row gives one entry, found or not, so the list always has as many
                // rows as the template.
                foreach (PagoTramitePlantilla ptp in pagosPlantillaLista)
                {
                    MemberMatch<Pagos> mmPagos = new MemberMatch<Pagos>();
                    mmPagos.FindClasses.Add(new FindClass("IdTipoPago", ptp.IdTipoPago));
                    Pagos pagoEncontrado = pagosLista.Find(mmPagos.Match);
                    pagoTemp = new Pagos();
                    // A missing payment gets the template import, or m_diasMulta when m_HayMulta
                    // is set, and is marked Added.
                    if (pagoEncontrado == null)
                    {
                        pagoTemp.Importe = m_HayMulta ? m_diasMulta : ptp.Importe;
                        pagoTemp.Estado = DataRowState.Added;
                    }
                    else
                    {
                        // A found payment keeps its receipt (trimmed), date, import and
                        // verification code and is marked Unchanged.
                        pagoTemp.NroRecibo = pagoEncontrado.NroRecibo.Trim();
                        pagoTemp.Fecha = pagoEncontrado.Fecha;
                        pagoTemp.Importe = pagoEncontrado.Importe;
                        pagoTemp.CodVerificacion = pagoEncontrado.CodVerificacion;
                        pagoTemp.Estado = DataRowState.Unchanged;
                    }
                    pagoTemp.NumeroTramite = m_tramite.NumeroTramite;
                    // Currency sigla and ids come from the template row in both cases.
                    pagoTemp.Moneda = Globales.MonedaMaestro[ptp.IdMoneda].Sigla;
                    pagoTemp.IdTipoPago = ptp.IdTipoPago;
                    pagoTemp.IdMoneda = ptp.IdMoneda;
                    m_pagosLista.Add(pagoTemp);
                }

                // Clearing DataSource first makes the binding source drop the old list before the
                // new one is bound.
                pagosBindingSource.DataSource = null;
                pagosBindingSource.DataSource = m_pagosLista;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

            // Exonerations load after the try block, and only when m_tramite is set.
            List<Exoneracion> exoneracion;
            if (m_tramite != null)
            {
                exoneracion = Globales.ServicioRemoto.ExoneracionListarPorTramite(m_tramite.NumeroTramite);
                exoneracionBindingSource.DataSource = exoneracion;
            }
        }
        private void gridPagos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
        private void ctlPagoDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        public void ctlExpediente_Validated(object sender, EventArgs e)
        {
        }

        #endregion

        #region Cargar Datos

        /// <summary>
        /// Reads the prórroga of tramiteInmActual and shows its expiry in lblCeFvencRes2;
        /// UE_EtapasAprobar later parses that label to decide whether residence has lapsed.
        /// lblnumpro is reset to "1" each time until a prórroga count replaces it. m_persona is
        /// read from tramiteInmActual's person, not from the argument.
        /// </summary>
        private void CargarDatosCarExt(Guid IdPersona)
        {
            DateTime fechaActual = Globales.ServicioRemoto.FechaActual();

            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
            if (m_prorroga != null)
            {
                lblCeFvencRes2.Text = Convert.ToString(m_prorroga.FechaVencimiento.ToShortDateString());
            }
            lblnumpro.Text = "1";
            m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
        }
        /// <summary>
        /// Warns when the foreigner's last inscription has no annual tax record for the current
        /// server year. A record matches when its AnoPago text equals the year written as digits.
        /// No foreigner record means no message.
        /// </summary>
        private void PagoTasaAnual()
        {
            bool Pago = false;
            
            DateTime fechaActual = Globales.ServicioRemoto.FechaActual();

            Extranjero ext = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            if (ext != null)
            {
                int id_ue = Convert.ToInt32(ext.UltimaInscripcion);
                List<PagoTasaAnual> pt = Globales.ServicioRemoto.PagoTasaAnualListarPorIdInscripcion(id_ue);
                // An empty list and a list without the current year give the same message, with
                // different icons.
                if (pt.Count == 0)
                {
                    MessageBox.Show("Aún no se ha registrado el pago de TAE del CE Nro." + lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                foreach (PagoTasaAnual p in pt)
                {
                    if (p.AnoPago == Convert.ToString(fechaActual.Year))
                    {
                        Pago = true;
                        break;
                    }
                }

                if (!Pago)
                {
                    MessageBox.Show("Aún no se ha registrado el pago de TAE del CE Nro." + lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

        }
        /// <summary>
        /// Returns true only when a foreigner record exists and one of its annual tax records has
        /// AnoPago equal to the current server year. Records are looked up by the last inscription
        /// when its id is not 0, otherwise by the first carnet number listed for the person.
        /// </summary>
        private bool PagoTasaAnual2()
        {
            bool pagotae = false;
            DateTime fechaActual = Globales.ServicioRemoto.FechaActual();
            Extranjero a1 = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            if (a1 != null)
            {
                int id_ue = Convert.ToInt32(a1.UltimaInscripcion);

                List<CarnetExtranjeria> CE00 = Globales.ServicioRemoto.CarnetExtranListarporPerso(tramiteInmActual.IdPersona);

                if (id_ue != 0)
                {
                    pagosTAE = Globales.ServicioRemoto.PagoTasaAnualListarPorIdInscripcion(id_ue);
                }
                else if (CE00.Count >= 0)
                {
                    pagosTAE = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(CE00[0].NumeroCarnet);
                }

                // Both failure cases show the same text with different icons and return false.
                if (pagosTAE.Count == 0)
                {
                    MessageBox.Show("Aún NO se ha registrado el Pago ó Exoneración del TAE del CE Nro." + lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                foreach (PagoTasaAnual p in pagosTAE)
                {
                    if (p.AnoPago == Convert.ToString(fechaActual.Year))
                    {
                        pagotae = true;
                        break;
                    }
                }

                if (!pagotae)
                {
                    MessageBox.Show("Aún NO se ha registrado el Pago ó Exoneración del TAE del CE Nro." + lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Binds the person's prórrogas for one migratory movement and returns how many there are;
        /// callers turn that count into the prórroga number. A failure is reported through
        /// SimException and counts as 0.
        /// </summary>
        private int CargarProrrogas(Guid IdPers, string IdMov)
        {
            try
            {
                m_listaProrrogas = Globales.ServicioRemoto.ProrrogaListarPorPersona(IdPers, IdMov);
                ProrrogaBindingSource.DataSource = m_listaProrrogas;
                return m_listaProrrogas.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return 0;
            }
        }
        public void CargarExpediente()
        {
        }

        #endregion

        #region Validar

        /// <summary>
        /// Reads the carnet into v_carnetExtranjeria, then runs the quality check and, only if it
        /// passes, ValidarPersonaFVR.
        /// </summary>
        private void ValidarPersona()
        {
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (!ValidarPersonaCM())
                {
                    return;
                }
                else
                {
                    ValidarPersonaFVR();
                }
            }
        }
        /// <summary>
        /// UE_EtapasAprobar calls this first, and there a false result also closes the form.
        /// </summary>
        private bool ValidarExistePersona()
        {
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        /// <summary>
        /// A trámite of type PRO_PERM passes without reading the carnet. Other types need a carnet
        /// record that has a number.
        /// </summary>
        private bool ValidarPersonaCE()
        {
            if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PRO_PERM)
            {
                return true;
            }
            v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
            if (v_carnetExtranjeria == null)
            {
                MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (v_carnetExtranjeria.NumeroCarnet == null)
            {
                MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects beneficiaries whose migratory quality type is "T", "I" or "N", and those of type
        /// "R" with sigla "PMT"; every other quality passes. Each lookup indexes
        /// CalidadMigratoriaMaestro by IdCalidad, so that id must exist in the table.
        /// </summary>
        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "T" ||
                    Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "I" ||
                    Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal, no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "R" && Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla == "PMT")
                {
                    MessageBox.Show("El Extranjero con Tipo de Calidad Migratoria 'PERMANENTE - PMT', no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
            else
            {
                // Without a beneficiary it still refreshes colDocAdjuntos before returning false.
                colDocAdjuntos = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite);
                if (Beneficiario == null)
                {
                    MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
        }
        /// <summary>
        /// Requires more than two attached documents: a trámite with two fails, one with three
        /// passes. On failure the documents button is enabled and focused so the user can add them.
        /// </summary>
        private bool ValidarDocAdj()
        {
            colDocAdjuntos = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite);

            if (colDocAdjuntos.Count <= 2)
            {
                MessageBox.Show("INVALIDO NO se puede Aprobar, Antes debe Grabar en DOCUMENTOS ADJUNTOS", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmdDocumentosAdjuntos.Focus();
                cmdDocumentosAdjuntos.Enabled = true;
                return false;
            }
            return true;
        }
        /// <summary>
        /// A missing saved prórroga is an error only for trámites received before the date in
        /// parameter FECHA_NUEVO_FLUJO_PRR; later trámites pass without one. Only date parts are
        /// compared, so a trámite received on that date counts as new flow.
        /// </summary>
        private bool ValidarProrroga()
        {
            DateTime FechaNLProrroga = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, false);
            if (m_prorroga == null)
            {
                if (tramiteInmActual.FechaHora.Date < FechaNLProrroga.Date)
                {
                    MessageBox.Show("Falta Grabar PRORROGA de la RESIDENCIA", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmdGrabDP.Focus();
                    return false;
                }
                else
                {
                    return true;
                }

            }
            return true;
        }
        /// <summary>
        /// Returns true whenever the beneficiary has a carnet record, because the two comparisons
        /// against m_fechaActual together cover every expiry date. It returns false only when the
        /// beneficiary or the carnet is missing, and shows no message.
        /// </summary>
        private bool ValidarPersonaFCE()
        {
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if ((v_carnetExtranjeria != null))
                {

                    if ((v_carnetExtranjeria.FechaCaducidad >= m_fechaActual))
                    {
                        return true;
                    }
                    else if ((v_carnetExtranjeria.FechaCaducidad <= m_fechaActual))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same result as ValidarPersonaFCE, except that a missing beneficiary also shows a
        /// message.
        /// </summary>
        private bool ValidarPersonaFVR()
        {
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if ((v_carnetExtranjeria != null))
                {

                    if ((v_carnetExtranjeria.FechaCaducidad >= m_fechaActual))
                    {
                        return true;
                    }

                    else if ((v_carnetExtranjeria.FechaCaducidad <= m_fechaActual))
                    {
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }
        /// <summary>
        /// Reads only the person's latest migratory movement (top 1); each path returns true.
        /// </summary>
        private bool ValidarMovMig()
        {
            List<MovMigra> movMi = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
            if (movMi.Count > 0)
            {
                if (Globales.CalidadMigratoriaMaestro[movMi[0].IdCalidad].Tipo == "N")
                {
                    return true;
                }
                else
                {
                    return true;
                }
            }

            return true;
        }
        /// <summary>
        /// Runs the checks in this order and stops at the first failure. A missing beneficiary
        /// fails at ValidarPersonaFCE, which shows no message, so the message in ValidarPersonaFVR
        /// is not reached.
        /// </summary>
        private bool validaDatosExpediente()
        {
            if (!ValidarPersonaFCE()) { return false; }
            if (!ValidarPersonaFVR()) { return false; }
            if (!ValidarPersonaCM()) { return false; }
            if (!ValidarMovMig()) { return false; }
            return true;
        }

        #endregion

        #region Modo Lectura
        private void ModoLecturaGrupoModificacionDatos(bool estado)
        {
        }

        #endregion

        #region Grabar Fichas Migratorias
        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Se grabaron los datos con Exito", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        #endregion

        #region Impimir
        /// <summary>
        /// Shows a print preview of m_pagosLista with one numbered row per payment, looking up for
        /// each payment whether an exoneration exists for its type. It needs m_tramite and
        /// m_persona loaded; the name parameter is built as paternal and maternal surnames, a
        /// comma, then the given name.
        /// </summary>
        private void cmdFichaPagos_Click(object sender, EventArgs e)
        {
            if (m_pagosLista.Count == 0)
            {
                MessageBox.Show("No hay pagos registrados.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            rtpFichaPagos frm = new rtpFichaPagos();
            ParametrosDevice pd = new ParametrosDevice();
            List<EntidadesRpt.PagosRpt> pagosListaRpt = new List<EntidadesRpt.PagosRpt>();
            foreach (Pagos pago in m_pagosLista)
            {
                EntidadesRpt.PagosRpt pagoRpt = new EntidadesRpt.PagosRpt();
                // Item numbers run 1, 2, 3 because each row takes the list count before it is
                // added.
                pagoRpt.Item = pagosListaRpt.Count + 1;
                pagoRpt.NroRecibo = pago.NroRecibo;
                pagoRpt.Fecha = pago.Fecha.ToShortDateString();
                pagoRpt.DescPago = Globales.TipoPagoMaestro[pago.IdTipoPago].Descripcion.ToUpper();
                pagoRpt.Importe = pago.Importe;
                pagoRpt.Moneda = pago.Moneda;
                Exoneracion ex = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(m_tramite.NumeroTramite,
                    pago.IdTipoPago);
                if (ex == null)
                {
                    pagoRpt.Exonerado = "NO";
                }
                else
                {
                    pagoRpt.Exonerado = "SI";
                }
                pagosListaRpt.Add(pagoRpt);
            }
            frm.SetDataSource(pagosListaRpt);
            string nombres = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
            frm.SetParameterValue("sOperador", Globales.UsuarioActual.Nombre);
            frm.SetParameterValue("sNumExped", m_tramite.NumeroTramite);
            frm.SetParameterValue("sCalMig", Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion);
            frm.SetParameterValue("sNombres", nombres.Trim() + "," + m_persona.Nombre);
            frm.SetParameterValue("sDescTramite", "TRAMITE: " + m_tramite.DescTipoTramite);

            pd.MostrarDevice = false;
            Impresion.Preliminar(pd, frm, this);
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Collects the payments without a verification code and opens FrmPagosExoneracion only if
        /// there is at least one. Payments missing DescPago get the trámite type description as
        /// receipt number and the payment type description. After the dialog closes, the
        /// exoneration list is reread whatever the dialog did.
        /// </summary>
        private void cmdExonerarPagos_Click(object sender, EventArgs e)
        {
            List<Pagos> pagosTramite = new List<Pagos>();
            foreach (Pagos pago in m_pagosLista)
            {
                if (pago.CodVerificacion == null)
                {
                    if (pago.DescPago == null)
                    {
                        pago.NroRecibo = Globales.TipoTramiteMaestro[m_tramite.IdTipoTramite].Descripcion;
                        pago.DescPago = Globales.TipoPagoMaestro[pago.IdTipoPago].Descripcion;
                    }
                    pagosTramite.Add(pago);
                }
            }

            if (pagosTramite.Count == 0)
            {
                MessageBox.Show("No existen pagos para exonerar.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FrmPagosExoneracion pagosExo = new FrmPagosExoneracion(null, m_tramite);
            pagosExo.ShowDialog();
            List<Exoneracion> exoneracion = Globales.ServicioRemoto.ExoneracionListarPorTramite(m_tramite.NumeroTramite);
            exoneracionBindingSource.DataSource = exoneracion;
        }
        private void cmdGrabarPagos_Click(object sender, EventArgs e)
        {
        }
        private void cmdOrdenCobranza_Click(object sender, EventArgs e)
        {
            MessageBox.Show("En implementación.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region Documentos Adjuntos

        /// <summary>
        /// Opens the requisites form for the loaded trámite whether or not it is complete. Both
        /// paths reread m_persona and pass Beneficiario's quality, so Beneficiario must be loaded
        /// whenever the person exists.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                if (!tramiteInmActual.Completo)
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                    if (m_persona != null)
                    {
                        FrmRequisito FR;
                        FR = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                        FR.ShowDialog();
                    }
                }
                else
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                    if (m_persona != null)
                    {
                        FrmRequisito formRequisitos = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                        formRequisitos.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Needs a loaded trámite; the route sheet form gets tramiteInmActual itself.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("Debe elegir un trámite válido.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FrmHojaRuta hojaRuta = new FrmHojaRuta(tramiteInmActual);
            hojaRuta.ShowDialog();

        }

        #endregion

        #region Teclado

        private void FrmPermanenciaProrroga_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #endregion

        #region Etapas

        private void cmdEtapaGrabar_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Varios

        /// <summary>
        /// Sets m_tramite, the trámite the payment, print and check methods read, from the search
        /// dialog. A cancelled search leaves it null and shows a message.
        /// </summary>
        private void cmdExpediente_Click(object sender, EventArgs e)
        {
            FrmTramiteBuscar formTramitesBuscar = new FrmTramiteBuscar();
            formTramitesBuscar.ShowDialog();
            m_tramite = formTramitesBuscar.ResultadoTramite;
            if (m_tramite == null)
            {
                MessageBox.Show("Elija un expendiente correcto.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        #endregion

        #region Auxviliares...
        private bool ValidarRecibosLlenos()
        {
            return true;
        }
        /// <summary>
        /// Passes only when m_tramite is assigned to the current operator and m_persona is loaded.
        /// </summary>
        private bool ValidarTramite()
        {
            if (m_tramite.IdUsrActual != Globales.UsuarioActual.IdOperador)
            {
                MessageBox.Show("El trámite actual se encuentra asignado a otro Operador", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (m_persona == null)
            {
                MessageBox.Show("El trámite no tiene persona asociada, por favor asociar una persona", "Atención;", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks a requested action against m_etapaActual: "G" passes, "R" fails while the current
        /// stage is still in state "I", and "F" returns false in every case, with a message only
        /// when m_tramite is already finalized. With no current stage every action passes; any
        /// exception is reported and gives false.
        /// </summary>
        private bool ValidarEtapas(string v_estado)
        {
            try
            {
                if (m_etapaActual != null)
                {
                    switch (v_estado) //G guardar R registrar F finalizar
                    {
                        case "G":
                            break;

                        case "R":
                            if (m_etapaActual.Estado == "I")
                            {
                                MessageBox.Show(
                                    "La etapa Actual aun esta por finalizar, click en grabar y luego registrar la siguiente etapa",
                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return false;
                            }
                            break;

                        case "F":
                            if (m_tramite.EstadoActual == "F")
                            {
                                MessageBox.Show("La etapa Actual se encuentra Finalizada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }
        /// <summary>
        /// Binds every person of the trámite; a failure is reported and leaves the previous list
        /// bound.
        /// </summary>
        private void CargarListaBeneficiarios(string tramite)
        {
            try
            {
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(tramite);
                personaBindingSource.DataSource = m_listaBeneficiarios;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        private void CargarDatosPersona()
        {
        }
        /// <summary>
        /// Rejects the date in ctlFechaProrroga when another trámite of the same person already has
        /// a registered prórroga with exactly that expiry; the trámite's own record does not count.
        /// An empty list passes. Example: records from trámites A and B with the same expiry,
        /// checked from trámite B, fail on A's record.
        /// </summary>
        private bool validaAnioProrroga()
        {
            bool resultado = false;
            List<Prorroga> p = Globales.ServicioRemoto.ProrrogaListarRegPorPersona(tramiteInmActual.IdPersona);
            if (p.Count > 0)
            {
                foreach (Prorroga p1 in p)
                {
                    if (p1.FechaVencimiento == Convert.ToDateTime(ctlFechaProrroga.Text) &&
                        p1.NumeroTramite != tramiteInmActual.NumeroTramite)
                    {
                        resultado = false;
                        MessageBox.Show("La persona ya registra la fecha de prórroga " + p1.FechaVencimiento.ToShortDateString() + " en el trámite " + p1.NumeroTramite + ".VERIFICAR ESTADO DEL TRÁMITE.\n"
                                        + "No se registro la prórroga.",
                            "Atención;", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    else
                    {
                        // A non-matching record sets true, but the loop stops at the first match,
                        // so a match anywhere leaves false.
                        resultado = true;
                    }
                }
            }

            if (p.Count == 0)
            {
                resultado = true;
            }
            return resultado;
        }

        /// <summary>
        /// Escape closes the form. Each key returns false without calling the base method, so no
        /// key is handled as a command key here and all keys, Enter included, go on to normal
        /// processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    return false;
                case Keys.Escape:
                    Close();
                    return false;
            }
            return false;
        }
        #endregion

        #region UserControl

        #region Tramite (Datos Generales)
        /// <summary>
        /// Runs when UserTramite clears its data: it empties the CE and prórroga groups and the
        /// user controls, drops tramiteInmActual and resets the fine state, so the next trámite
        /// starts clean.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            // Control Beneficiario
            UB.LimpiarControlBeneficiario();
            // Control CE
            Funciones.LimpiarControles(grupoCE, true, false, true);

            // Control Prorroga
            Funciones.LimpiarControles(grupoProrroga, true, false, true);

            // Control Etapa
            EtapasBindingSource = null;
            UE.LimpiarControlEtapas();

            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);
            UB.InicializarVariablesBeneficiario();
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();
            // With tramiteInmActual null, the tab handler keeps the user on the first tab until
            // another trámite loads.
            tramiteInmActual = null;

            limpiarControles2();
            m_multa = false;
            m_diasMulta = 0;
            // The quality type goes to "R" here, not to the initial "T".
            tipoCalidad = "R";
            cmdActDatExt.Enabled = false;
            panel2.Enabled = false;
            cmdDocumentosAdjuntos.Enabled = true;
            cmdHojaRuta.Enabled = true;

            UB.HabilitaAsocBen(false);
            lblSus.Visible = false;
            // The date box goes back to read-only with the default color that the stage rule for
            // IdCalidad 301 changes.
            ctlFechaProrroga.ReadOnly = true;
            ctlFechaProrroga.ForeColor = Color.Maroon;


        }
        /// <summary>
        /// Clears the text of the data labels and entries on the first tab, leaving enabled states
        /// as they are.
        /// </summary>
        public void limpiarControles2()
        {
            lblNroCE.Text = "";
            lblCeFexp.Text = "";
            lblCeFinsc2.Text = "";
            ctlNumPasaporte.Text = "";
            lblCeFexpir.Text = "";
            lblCeFvencRes2.Text = "";
            ctlRD.Text = "";
            ctlFechaProrroga.Text = "";
            ctlFechaNumResDir.Text = "";
            lblnumpro.Text = "";
            ctlEntidad.Text = "";
            ctlCodEntidad.Text = "";
        }
        /// <summary>
        /// Reads the trámite again from the service and re-runs UT_TramiteCargado, so all enabled
        /// and read-only flags follow the stored state. tramiteInmActual must not be null.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = UE.EtapaActual(tramiteInmActual);
            UT_TramiteCargado(UT, tramiteInmActual);
            UT.ActualilizarEstadoTramite();
        }
        /// <summary>
        /// Approval requested from UserTramite. For stage id 25 in state "I" the person alert
        /// checks run first, and a denied earlier trámite stops the approval by returning. The
        /// trámite and current stage are then reread, so UE approves from stored data.
        /// </summary>
        private void UT_EtapasAprobar(Object sender, TramiteInm tramiteInm, ref Boolean Cancelar)
        {
            if (tramiteInm != null)
            {
                if (m_etapaActual.IdEtapa == 25 && m_etapaActual.Estado == "I")
                {

                    // The return leaves Cancelar untouched. The other two checks only show alerts
                    // and never stop the approval.
                    if (!validarNombresViajeroTramite())
                        return;

                    validarSalidaExpulsados();
                    validarExtranjeroRestriccion();
                }

                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }
        /// <summary>
        /// Rereads the trámite and current stage, then lets UE register the next stage with this
        /// form's trámite type.
        /// </summary>
        private void UT_EtapasRegistrar(Object sender, TramiteInm tramiteInm, ref Boolean Cancelar)
        {
            if (tramiteInm != null)
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }
        /// <summary>
        /// Central state refresh: stores the trámite, reads its beneficiary and quality type, loads
        /// carnet data and then applies rules by trámite state and by current stage. The rules run
        /// in order, so a later rule overrides an earlier one on the same control.
        /// </summary>
        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            if (Beneficiario != null)
            {
                tipoCalidad = Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo;
            }
            if (tramiteInmActual != null)
            {
                UB.CargarDatosPersona(tramiteInmActual);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UB.CargarEtapa(m_etapaActual);
                UE.ControlEtapaModoLectura(false);
                UB.ActivarControlesporEstado(true);
                UT.ActivarControlesporEstado(true);
                CargarDatosCarExt(tramiteInmActual.IdPersona);
                // Any stage other than the association stage, while still open, keeps association
                // off.
                if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(false);
                }

                // Validar Modo Lectura
                if (tramiteInmActual.EstadoActual != "P")//Pendiente
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ModoLecturaGrupoModificacionDatos(true);
                }

                if (tramiteInmActual.EstadoActual == "P")//Pendiente
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    UE.RetroEMostrar(true);
                }

                // States "D", "S", "E", "B" and "N" lock the form and return before the stage
                // rules, so no stage rule can re-enable anything for these trámites.
                if (tramiteInmActual.EstadoActual == "D" || tramiteInmActual.EstadoActual == "S" || tramiteInmActual.EstadoActual == "E" || tramiteInmActual.EstadoActual == "B" || tramiteInmActual.EstadoActual == "N")
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ctlFechaProrroga.ReadOnly = true;
                    cmdDocumentosAdjuntos.Enabled = false;
                    cmdHojaRuta.Enabled = false;
                    cmdGrabDP.Enabled = false;
                    cmdActDatExt.Enabled = false;
                    panel2.Enabled = false;
                    UE.RetroEMostrar(false);
                    return;
                }

                // An approved trámite shows the saved prórroga date. Without a saved prórroga it
                // shows the carnet's residence expiry, which is read here into m_carnetExt.
                if (tramiteInmActual.EstadoActual == "A")
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ctlFechaProrroga.ReadOnly = true;
                    cmdDocumentosAdjuntos.Enabled = false;
                    cmdHojaRuta.Enabled = false;
                    cmdGrabDP.Enabled = false;
                    UE.RetroEMostrar(false);
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                    if (m_prorroga != null)
                    {
                        // Convert.ToString on the DateTime includes the time part, unlike the
                        // short date shown in lblCeFvencRes2.
                        ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento);

                    }
                    else
                    {
                        m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                        if (m_carnetExt != null)
                        {
                            ctlFechaProrroga.Text = Convert.ToString(m_carnetExt.FechaVencRes.Value);
                        }
                    }
                }

                #region EtapasProrroga

                //-----------------------------//    Beneficiario    //----------------------------------//
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    // Open association stage: prórroga save and resolution stay off and the date
                    // is read-only. Person update and the entity panel need a beneficiary.
                    UB.HabilitaAsocBen(false);

                    cmdGrabDP.Enabled = false;
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true;
                        panel2.Enabled = true;
                    }
                }

                // Finished association stage: same as open, except that cmdResolucion keeps
                // whatever state earlier rules left.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "F")
                {
                    UB.HabilitaAsocBen(false);

                    cmdGrabDP.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true;
                        panel2.Enabled = true;
                    }
                }

                //--------------------------------//    Actualiza Beneficiario    //-----------------------------// 

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(false);

                    // Open data-update stage: both groups are enabled, but the date stays
                    // read-only.
                    grupoProrroga.Enabled = true;
                    grupoCE.Enabled = true;
                    ctlFechaProrroga.ReadOnly = true;
                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true;
                        panel2.Enabled = true;
                    }
                }

                // Finished data-update stage closes save, resolution and date editing.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && m_etapaActual.Estado == "F")
                {
                    UB.HabilitaAsocBen(false);
                    cmdGrabDP.Enabled = false;
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                }

                //--------------------------------//    Confome a Subdireccion    //------------------------------//

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                {
                    // The conformity stage locks the prórroga controls in any stage state.
                    UB.HabilitaAsocBen(false);
                    cmdGrabDP.Enabled = false;
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                }


                //--------------------------------//    Evaluar Resolucion Directorial    //-----------------------//

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "I")
                {
                    // Open resolution stage: resolution is enabled, and whether grupoProrroga and
                    // cmdGrabDP are enabled depends on when the trámite was received.
                    cmdResolucion.Enabled = true;
                    DateTime FechaNLProrroga = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
                    bool pararflujo = true;
                    // pararflujo stays true only for trámites received before the
                    // FECHA_NUEVO_FLUJO_PRR date. One received a day earlier gets the prórroga
                    // group and save button; one received on that date or later does not.
                    if (tramiteInmActual.FechaHora.Date >= FechaNLProrroga.Date) { pararflujo = false; }

                    grupoProrroga.Enabled = pararflujo;
                    cmdGrabDP.Enabled = pararflujo;

                    // Only IdCalidad 301 makes the date editable and shows lblSus, with red text
                    // for the editable state. Every other quality keeps it read-only in maroon.
                    if (Beneficiario.IdCalidad == 301)
                    {
                        lblSus.Visible = true;
                        ctlFechaProrroga.ReadOnly = false;
                        ctlFechaProrroga.ForeColor = Color.Red;
                    }
                    else
                    {
                        lblSus.Visible = false;
                        ctlFechaProrroga.ReadOnly = true;
                        ctlFechaProrroga.ForeColor = Color.Maroon;
                    }
                }

                // Finished resolution stage: resolution, date and save are all closed.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "F")
                {
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                    grupoProrroga.Enabled = false;
                    cmdGrabDP.Enabled = false;
                }

                // The associated organization is shown whenever the trámite has one, whatever its
                // stage.
                if (tramiteInmActual.IdOrganizacion != null)
                {
                    ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                    ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
                }


                #endregion
            }

        }

        #endregion

        #region Beneficiario (Tipo Beneficiario)
        /// <summary>
        /// Checks that the foreigner has a residence ubigeo and compares the department of its
        /// zonal office with that of the configured dependency. It returns false only when the
        /// ubigeo list is missing or its first entry is "000000". Every path past those checks
        /// returns true; the comparison only decides whether m_ubigeoList, m_jzd01 and m_jzd02 are
        /// cleared before returning.
        /// </summary>
        private bool MismoUbigeoRegistrado()
        {
            bool correcto = true;
            string nomb, nombre = "";

            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            // An id that is null, blank or "000000" skips the lookup and leaves m_ubigeoList as it
            // was.
            if (m_extranjero != null && (m_extranjero.IdUbigeoDomicilio != null && m_extranjero.IdUbigeoDomicilio.Trim() != "" && m_extranjero.IdUbigeoDomicilio != "000000"))
            {
                m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
            }
            if (m_ubigeoList == null)
            {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_ubigeoList = null;
                m_jzd02 = null;
                m_jzd01 = null;
                return correcto = false;
            }
            if (m_ubigeoList[0].IdUbigeo == "000000")
            {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_ubigeoList = null;
                m_jzd02 = null;
                m_jzd01 = null;
                return correcto = false;

            }
            // Keeps the part of the first entry's name before the first "/". For example "A/B/C"
            // gives "A", and a name without "/" is kept whole.
            nombre = m_ubigeoList[0].Nombre;
            string test = nombre;
            nomb = "";
            bool encontrado = false;
            for (int i = 0; i < test.Length; i++)
            {
                if (!encontrado)
                {
                    if (Convert.ToString(test[i]) == "/")
                    {
                        encontrado = true;
                    }
                    else
                    {
                        nomb = nomb + System.Convert.ToString(test[i]);
                    }
                }
            }

            m_jzd01 = Globales.ServicioRemoto.NombObtenerDepJefatZonalDep(nomb);

            {
                // The configured dependency's zonal office comes from its id; an id of "27" skips
                // the comparison.
                string id_dep = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia;
                m_jzd02 = Globales.ServicioRemoto.ObtenerJefaturaZonalDep(id_dep);
                if (id_dep.Trim() != "27")
                {

                    if (m_jzd01.sNombreDepartamento == m_jzd02.sNombreDepartamento)
                    {
                        return correcto = true;
                    }
                    else if (m_jzd01.sNombreDepartamento != m_jzd02.sNombreDepartamento)
                    {
                        // The departments listed here are accepted even when they differ from the
                        // dependency's.
                        switch (m_jzd01.sNombreDepartamento)
                        {
                            case "CALLAO":
                                return correcto = true;
                            case "SAN MARTIN":
                                return correcto = true;
                            case "PASCO":
                                return correcto = true;
                            case "JUNIN":
                                return correcto = true;
                            case "ICA":
                                return correcto = true;
                            case "HUANUCO":
                                return correcto = true;
                            case "HUANCAVELICA":
                                return correcto = true;
                            case "CAJAMARCA":
                                return correcto = true;
                            case "AYACUCHO":
                                return correcto = true;
                            case "APURIMAC":
                                return correcto = true;
                            case "AMAZONAS":
                                return correcto = true;
                            default:
                                break;
                        }
                    }
                }
            }
            m_ubigeoList = null;
            m_jzd02 = null;
            m_jzd01 = null;
            return correcto;
        }
        /// <summary>
        /// Lighter than UT_TramiteCargado: stores the trámite and rereads the beneficiary without
        /// touching any control state.
        /// </summary>
        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
            if (tramiteInmActual != null)
            {
                Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            }

        }
        /// <summary>
        /// Takes the person picked in UB as beneficiary, clears the CE group and reloads carnet
        /// data. Cancelar is never set, so the change always goes through.
        /// </summary>
        private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            Beneficiario = persona;
            Funciones.LimpiarControles(grupoCE, true, false, true);
            CargarDatosCarExt(Beneficiario.IdPersona);
            UE.ControlEtapaModoLectura(false);
            UB.ActivarControlesporEstado(true);
            UT.ActivarControlesporEstado(true);
        }

        #endregion

        #region Etapas

        /// <summary>
        /// Runs after UE registers a stage and sets controls for the newly current stage. Only
        /// stages other than reception are passed on to UB.
        /// </summary>
        private void UE_EtapasRegistrar(Object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, Int32 tipoTramite, ref Boolean Cancelar)
        {
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                UB.CargarEtapa(etapaActual);
            }

            //-----------------------------//    Beneficiario    //----------------------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
            {
                // Finished association stage: both groups are enabled, but the date stays
                // read-only.
                ctlFechaProrroga.ReadOnly = true;
                grupoProrroga.Enabled = true;
                grupoCE.Enabled = true;
            }

            //--------------------------------//    Actualiza Beneficiario    //-----------------------------// 

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "I")
            {
                // Returns at once for the open data-update stage, skipping the remaining stage
                // checks.
                grupoCE.Enabled = true;
                return;
            }

            //--------------------------------//    Confome a Subdireccion    //------------------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etapaActual.Estado == "I")
            {
                // Open conformity stage: tells the user the trámite continues in the evaluation
                // form and closes the prórroga actions.
                UB.HabilitaAsocBen(false);
                cmdGrabDP.Enabled = false;
                cmdResolucion.Enabled = false;
                MessageBox.Show("El trámie continua en el formulario de evaluación.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            //--------------------------------//    Evaluar Resolucion Directorial    //-----------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && etapaActual.Estado == "I")
            {
                // Open resolution stage: asks for the prórroga data and enables resolution and the
                // prórroga group.
                MessageBox.Show("Ingrese los Datos a Modificar en Prorroga", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmdResolucion.Enabled = true;
                grupoProrroga.Enabled = true;
            }
        }
        /// <summary>
        /// Second registration event from UE. It toggles the person-update button and the entity
        /// panel by stage and, for the open resolution stage, enables saving without the new-flow
        /// date check used in UT_TramiteCargado.
        /// </summary>
        private void UE_EtapasRegistro(Object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, Int32 tipoTramite, ref Boolean Cancelar)
        {
            //-----------------------------//    Beneficiario    //----------------------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
            {
                UB.HabilitaAsocBen(false);

            }

            //--------------------------------//    Actualiza Datos Ben    //--------------------------------// 

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "I" && Beneficiario != null)
            {
                cmdActDatExt.Enabled = true;
                panel2.Enabled = true;
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "F")
            {
                cmdActDatExt.Enabled = false;
                panel2.Enabled = false;
                // Sets Enabled on ctlFechaProrroga and leaves ReadOnly as earlier rules set it.
                ctlFechaProrroga.Enabled = true;
            }
            //--------------------------------//    Confomer a Subdireccion    //------------------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etapaActual.Estado == "I")
            {
                cmdActDatExt.Enabled = false;
                panel2.Enabled = false;
            }

            //--------------------------------//    Evaluar Resolucion Directorial    //-----------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && etapaActual.Estado == "I")
            {
                grupoProrroga.Enabled = true;
                cmdGrabDP.Enabled = true;
            }

        }
        /// <summary>
        /// Checks run before UE approves a stage: any failure sets Cancelar, so UE does not
        /// approve. The person, carnet and ubigeo checks run for every stage, and a missing
        /// beneficiary also closes the form.
        /// </summary>
        private void UE_EtapasAprobar(Object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, Int32 tipoTramite, ref Boolean Cancelar)
        {
            if (!ValidarExistePersona())
            {
                Cancelar = true;
                Close();
                return;
            }
            if (!ValidarPersonaCE())
            {
                Cancelar = true;
                return;
            }
            if (!MismoUbigeoRegistrado())
            {
                Cancelar = true;
                return;
            }

            //--------------------------------//    Asociar    //-----------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
            {
                if (Beneficiario != null)
                {
                    cmdActDatExt.Enabled = true;
                    panel2.Enabled = true;
                }

                // The latest migratory movement is written onto the trámite, then read again to
                // count the person's prórrogas for that movement into lblnumpro.
                List<MovMigra> movMi = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                if ((movMi != null) && movMi.Count > 0)
                {
                    m_idTramite = movMi[0].IdMovMigratorio;
                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(m_idTramite, tramiteInmActual.NumeroTramite);
                }

                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                if ((m_movmigraLista != null) && m_movmigraLista.Count > 0)
                {
                    int cantidad = CargarProrrogas(tramiteInmActual.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                    lblnumpro.Text = Convert.ToString(cantidad);
                }

                // The expiry check runs only when lblCeFvencRes2 holds a date. CargarDatosCarExt
                // fills it only when a prórroga was read.
                if (lblCeFvencRes2.Text != "" && (Convert.ToDateTime(lblCeFvencRes2.Text) < m_fechaActual))
                {
                    DiasMulta();

                    UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                    if (UP.PagosIngresados()) // si hay pagos ingresados que ya no se puedan hacer cambios
                    {
                        // With the fine payments already entered, the approval goes ahead and the
                        // user is sent back to the first tab.
                        MessageBox.Show("El Beneficiario Puede seguir con su Tramite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Cancelar = false;
                        tabProrroga.SelectedIndex = 0;
                    }
                    else
                    {
                        // Without payments, the approval is cancelled only when m_diasMulta holds
                        // at least one fine quarter. Otherwise the method returns with Cancelar left
                        // as it came in.
                        if (m_diasMulta > 0)
                        {
                            Cancelar = true;
                            MessageBox.Show("Invalido, El Vencimiento de Residencia Termino\r\nEl Beneficiario debe presentar Recibo de Multa Pagada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            tabProrroga.SelectedIndex = 2;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // This return ends every path of the lapsed-residence case, so the later stage
                    // checks are skipped for it.
                    return;
                }
            }

            //--------------------------------//    Confomer a Subdireccion    //------------------------------//
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
            {
                // For the conformity stage in state "I", trámites received on or after the
                // FECHA_NUEVO_FLUJO_PRR date cannot be approved here; they go on through
                // distribution and evaluation. Older trámites and a finished stage pass.
                DateTime FechaNLProrroga = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
                DateTime fecharecep = tramiteInm.FechaHora;
                if (fecharecep.Date >= FechaNLProrroga.Date && etapaActual.Estado == "I")
                {
                    MessageBox.Show("Continuar con el trámite mediante la distribución y evaluación.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Cancelar = true;
                    return;
                }


            }

            //--------------------------------//    Evaluar Resolucion Directorial    //-----------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && etapaActual.Estado == "I")
            {
                // Open resolution stage: the fine is recomputed and payments reloaded first, and
                // approval stops on the payments tab unless UP reports all payments entered.
                DiasMulta();
                validaAnioProrroga();
                UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                if (!UP.PagosTotalIngresados())
                {
                    Cancelar = true;
                    tabProrroga.SelectedIndex = 2;
                    return;
                }

                m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                DateTime FechaNLProrroga = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
                // Without a saved prórroga, an old-flow trámite stops on the first tab with both
                // groups enabled so one can be saved, and a new-flow trámite goes on. In every
                // branch cmdGrabDP ends disabled.
                if (m_prorroga == null)
                {
                    if (tramiteInmActual.FechaHora.Date < FechaNLProrroga.Date)
                    {
                        MessageBox.Show("Grabe la Prórroga", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabProrroga.SelectedIndex = 0;
                        Cancelar = true;
                        cmdGrabDP.Enabled = false;
                        grupoProrroga.Enabled = true;
                        grupoCE.Enabled = true;
                        return;
                    }
                    else
                    {
                        cmdGrabDP.Enabled = false;
                    }
                }
                else
                {
                    cmdGrabDP.Enabled = false;
                }

                // ValidarProrroga rereads the prórroga with a different flag and applies the same
                // date rule as a last check.
                if (!ValidarProrroga()) { Cancelar = true; return; }
            }
        }
        /// <summary>
        /// Runs after UE approved a stage: updates UB's stage and closes controls by stage. When
        /// the reread trámite is in state "A", it refreshes UT and puts stages and payments in
        /// read-only mode.
        /// </summary>
        private void UE_EtapasAprobo(Object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, Int32 tipoTramite, ref Boolean Cancelar)
        {
            UB.CargarEtapa(etapaActual);

            //-----------------------------//    Beneficiario    //----------------------------------//

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
            {
                UB.HabilitaAsocBen(false);
            }

            //--------------------------------//    Actualiza Datos Ben    //--------------------------------// 

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
            {
                if(etapaActual.Estado == "F")
                {
                    cmdGrabDP.Enabled = false;
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                }
                UB.HabilitaAsocBen(false);
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && etapaActual.Estado == "F")
            {
                // Finishing the resolution stage disables the documents and route sheet buttons.
                cmdDocumentosAdjuntos.Enabled = false;
                cmdHojaRuta.Enabled = false;
            }

            // The trámite is reread instead of using the event argument, so the check sees the
            // state stored after the approval.
            TramiteInm tramiteInVef = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            if (tramiteInVef.EstadoActual == "A")
            {
                UT.ActualilizarEstadoTramite();
                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);
            }

        }
        /// <summary>
        /// UE hands over a trámite to display. The form switches to read-only, with UB, stages and
        /// payments locked, and carnet data reloaded.
        /// </summary>
        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            CargarDatosCarExt(tramiteInmActual.IdPersona);
            UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
            ModoLecturaGrupoModificacionDatos(true);
        }
        /// <summary>
        /// Stops the stage action whenever UP does not report every payment entered; otherwise
        /// Cancelar keeps its incoming value.
        /// </summary>
        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (!UP.PagosTotalIngresados())
            {
                Cancelar = true;
            }

        }

        #endregion

        /// <summary>
        /// Opens FrmResolucionDir to create a resolution when none is held yet, or to edit the held
        /// one. Afterwards the stored document is looked up by type "RDI", then "RIN", then "RGE",
        /// and the first one found fills ctlRD and ctlFechaNumResDir.
        /// </summary>
        private void cmdResolucion_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, no puede generar ningun informe", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (m_DocumentoResolucion == null)
                {
                    FrmResolucionDir FRD = new FrmResolucionDir(tramiteInmActual, m_CCM, "R");
                    FRD.StartPosition = FormStartPosition.CenterScreen;
                    if (FRD.ShowDialog() == DialogResult.OK)
                    {
                        m_DocumentoResolucion = FRD.ResultadoDoc;
                        ctlRD.Text = FRD.ResultadoDoc.NumeroDoc;
                        if (FRD.ResultadoDoc.FechaEnvio != null)
                        {
                            ctlFechaNumResDir.Text = Convert.ToDateTime(FRD.ResultadoDoc.FechaEnvio).Date.ToShortDateString();
                        }
                    }
                    // In the create path this lookup runs even when the dialog was cancelled, so
                    // an existing document is still picked up; the edit path looks up only after
                    // OK.
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RDI");
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RIN");
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RGE");
                    }
                    if (m_DocumentoResolucion != null)
                    {
                        ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                        // A found document's emission date replaces the sending date shown just
                        // before.
                        ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEmision);
                    }
                    // cmdGrabDP is enabled in both paths, whatever the dialog result.
                    cmdGrabDP.Enabled = true;
                }
                else
                {
                    FrmResolucionDir FRD = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "R");
                    FRD.StartPosition = FormStartPosition.CenterScreen;
                    if (FRD.ShowDialog() == DialogResult.OK)
                    {
                        m_DocumentoResolucion = FRD.ResultadoDoc;
                        ctlRD.Text = FRD.ResultadoDoc.NumeroDoc;
                        if (FRD.ResultadoDoc.FechaEnvio != null)
                        {
                            ctlFechaNumResDir.Text = Convert.ToDateTime(FRD.ResultadoDoc.FechaEnvio).Date.ToShortDateString();
                        }
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RDI");
                        if (m_DocumentoResolucion == null)
                        {
                            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RIN");
                        }
                        if (m_DocumentoResolucion == null)
                        {
                            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RGE");
                        }
                        if (m_DocumentoResolucion != null)
                        {
                            ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                            ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEmision);
                        }
                    }                    
                    cmdGrabDP.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Saves the date in ctlFechaProrroga as the prórroga of the loaded trámite. Before saving
        /// it needs the APROBAR_ETAPA_REG_PRORRO permission, passes the duplicate check of
        /// validaAnioProrroga and checks two limits against the carnet's residence expiry. It then
        /// registers a new record or modifies the saved one.
        /// </summary>
        private void cmdGrabDP_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {
                if (tramiteInmActual != null)
                {
                    if (!validaAnioProrroga()) { return; }
                    CarnetExtranjeria CE1 = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                    DateTime Fcadc;
                    DateTime fvencres;
                    Fcadc = Convert.ToDateTime(CE1.FechaVencRes);
                    fvencres = Convert.ToDateTime(ctlFechaProrroga.Text);
                    Dias2 = fvencres.Subtract(Fcadc);
                    // DiasDif is the whole-day gap from the current residence expiry to the new
                    // date. For example 200 days later gives 200, and a date before the expiry
                    // gives a negative number.
                    int DiasDif = Convert.ToInt32(Dias2.TotalDays);
                    // The upper limit is the expiry plus one calendar year; AddYears moves a leap
                    // day to the last day of February.
                    var MaximoDMasUno = Fcadc.AddYears(1);

                    // Only IdCalidad 301 also requires the new date to be after the current
                    // expiry.
                    if (Beneficiario.IdCalidad == 301)
                    {
                        if (fvencres <= Fcadc)
                        {
                            MessageBox.Show("La fecha de la Prórroga No puede ser menor o igual a la Actual Fecha de Caducidad",
                                "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlFechaProrroga.Focus();
                            return;
                        }
                    }

                    // A date exactly one year after the expiry is allowed; one year and one day
                    // later is rejected for every quality.
                    if (fvencres > MaximoDMasUno)
                    {
                        MessageBox.Show("La fecha de la Prórroga No puede Pasarse más de un año de la Actual Fecha de Vencimiento",
                           "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ctlFechaProrroga.Focus();
                        return;
                    }
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);

                    Prorroga prorroga = new Prorroga();


                    // For a new record the number is the count of saved prórrogas for the latest
                    // movement plus one, so two saved prórrogas give Numero 3. Without a movement
                    // it takes lblnumpro as already shown, or 1 when that label is blank.
                    if (m_prorroga == null)
                    {
                        prorroga.FechaVencimiento = fvencres;
                        prorroga.IdDocumento = "CEE";
                        prorroga.NumeroDoc = lblNroCE.Text.Trim();
                        prorroga.NumeroTramite = tramiteInmActual.NumeroTramite;
                        prorroga.Tipo = "R";

                        m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                        if ((m_movmigraLista != null) && m_movmigraLista.Count > 0)
                        {
                            int cantidad = CargarProrrogas(tramiteInmActual.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                            cantidad = cantidad + 1;
                            lblnumpro.Text = Convert.ToString(cantidad);
                        }

                        if (lblnumpro.Text != "")
                        {
                            prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        }
                        else
                        {
                            prorroga.Numero = 1;
                        }
                        prorroga.Dias = DiasDif;
                        prorroga.NumeroTam = "";
                        prorroga.Estado = true;
                        Globales.ServicioRemoto.ProrrogaRegistrar(prorroga);
                        MessageBox.Show("Prorroga Grabada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmdResolucion.Enabled = false;

                    }
                    else
                    {
                        // A modification keeps the number currently shown in lblnumpro and passes
                        // both the new values and the read record to ProrrogaModificar.
                        prorroga.FechaVencimiento = fvencres;
                        prorroga.IdDocumento = "CEE";
                        prorroga.NumeroDoc = lblNroCE.Text.Trim();
                        prorroga.NumeroTramite = tramiteInmActual.NumeroTramite;
                        prorroga.Tipo = "R";
                        if (lblnumpro.Text != "")
                        {
                            prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        }
                        else
                        {
                            prorroga.Numero = 1;
                        }
                        prorroga.Dias = DiasDif;
                        prorroga.NumeroTam = "";
                        prorroga.Estado = true;
                        Globales.ServicioRemoto.ProrrogaModificar(prorroga, m_prorroga);
                        MessageBox.Show("Prorroga Modificada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmdResolucion.Enabled = false;
                    }

                }
            }


        }

        /// <summary>
        /// After the EDIEXT permission passes, the consultation is logged in the audit before
        /// FrmExtranjero opens in modify mode for the beneficiary.
        /// </summary>
        private void cmdActDatExt_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIEXT", false, true))
            {
                FrmExtranjero Fe = new FrmExtranjero(Beneficiario, EstadosForm.Modificar);
                AuditoriaConsultaData.registrarAuditoriaConsulta(Beneficiario.IdPersona, "CD", this.Text.Trim(), "PE", "");
                Fe.ShowDialog();
            }
            else
            {
                MessageBox.Show("No esta autorizado a acualizar datos de las personas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        private bool ValidarInterpol()
        {
            return true;
        }

        private void ctlFechaProrroga_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Computes the residence fine when the carnet's residence expiry is on or before
        /// m_fechaActual. The late days run from that expiry to the trámite's registration date; 90
        /// or fewer mean no fine, and 91 or more set m_multa and store a quarter count in
        /// m_diasMulta. The three branches below run the same calculation and differ only in how
        /// they are reached. A missing beneficiary or carnet, or an expiry still ahead, leaves
        /// m_multa and m_diasMulta as they were.
        /// </summary>
        private void DiasMulta()
        {
            DateTime fechaVencimiento;
            DateTime fechaIngreso = tramiteInmActual.FechaHoraReg;          

            if (Beneficiario != null)
            {
                m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                if (m_carnetExt != null)
                {
                    List<MovMigra> mmg = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                    if (mmg.Count != 0)
                    {
                        // Latest movement of type "E"; the else branch covers any other type, and
                        // the outer else covers a person with no movement.
                        if (mmg[0].Tipo == "E")
                        {
                            DateTime fechaActual = m_fechaActual;
                            if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) <= fechaActual))
                            {
                                // DateDiff counts days from the expiry to the registration date,
                                // so registering before the expiry gives a negative value, which
                                // lands in the no-fine band.
                                long diasMulta = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaIngreso);

                                // The loop caps the count, so it only selects the band: anything
                                // over 365 ends at 365. For example 500 becomes 135 and is then
                                // raised to 365; 800 becomes 435, then 70, then 365. Values up to
                                // 365 leave at once.
                                do
                                {
                                    if (diasMulta > 365)
                                    {
                                        diasMulta = diasMulta - 365;
                                        if (diasMulta < 365)
                                        {
                                            diasMulta = 365;
                                        }
                                    }
                                    else
                                    {
                                        if ((diasMulta <= 90) || (diasMulta >= 91 && diasMulta <= 365))
                                        {
                                            break;
                                        }
                                    }
                                } while (diasMulta > 365);
                                if (diasMulta <= 90)
                                {
                                    m_multa = false;
                                    diasExcedidos = Convert.ToInt32(diasMulta);
                                    m_diasMulta = 0;
                                    return;
                                }
                                else if (diasMulta >= 91 && diasMulta <= 365)
                                {

                                    m_multa = true;
                                    diasExcedidos = Convert.ToInt32(diasMulta);
                                    fechaVencimiento = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                    // The quarter count uses the uncapped day difference, computed
                                    // again here: 500 days give 4 quarters, 200 give 2, 100 give
                                    // 1.
                                    int lnDias2 = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, fechaVencimiento, fechaIngreso));
                                    int multa2 = ObtenerTrimestre(lnDias2);

                                    // For an expiry before FechaCambNL, the ObtenerTrimestre count
                                    // stands when the expiry year fails the Year > test, or when
                                    // the expiry falls in the first year tested with more than 361
                                    // days still left before FechaCambNL. Other expiries in that
                                    // year take the fixed count of their range, and one in the
                                    // next year tested gets 0. An expiry on or after FechaCambNL
                                    // gives 0.
                                    if (fechaVencimiento.Date < FechaCambNL.Date)
                                    {
                                        if (fechaVencimiento.Year > 2015)
                                        {
                                            if (fechaVencimiento.Year == 2016)
                                            {
                                                if (fechaVencimiento.Date.AddDays(361) < FechaCambNL.Date)
                                                {
                                                    // pago normal
                                                    multa2 = multa2;
                                                }
                                                else
                                                {
                                                    // Convert.ToDateTime parses these range bounds with
                                                    // the current culture, so the day and month order of
                                                    // the text must match it.
                                                    if (fechaVencimiento >= Convert.ToDateTime("01/04/2016") && fechaVencimiento <= Convert.ToDateTime("29/06/2016"))
                                                    {
                                                        multa2 = 3;
                                                    }
                                                    else if (fechaVencimiento >= Convert.ToDateTime("30/06/2016") && fechaVencimiento <= Convert.ToDateTime("27/09/2016"))
                                                    {
                                                        multa2 = 2;
                                                    }
                                                    else if (fechaVencimiento >= Convert.ToDateTime("28/09/2016") && fechaVencimiento <= Convert.ToDateTime("26/12/2016"))
                                                    {
                                                        multa2 = 1;
                                                    }
                                                    else if (fechaVencimiento >= Convert.ToDateTime("27/12/2016"))
                                                    {
                                                        multa2 = 0;
                                                    }
                                                }
                                            }
                                            else if (fechaVencimiento.Year == 2017)
                                            {
                                                if (fechaVencimiento.Date <= Convert.ToDateTime("27/03/2017"))
                                                {
                                                    // pago normal
                                                    multa2 = 0;
                                                }

                                                if (fechaVencimiento.Date >= Convert.ToDateTime("28/03/2017"))
                                                {
                                                    // pago normal
                                                    multa2 = 0;
                                                }
                                            }
                                        }
                                    }
                                    else if (fechaVencimiento.Date >= FechaCambNL.Date)
                                    {
                                        multa2 = 0;
                                    }


                                    m_diasMulta = multa2;
                                    return;
                                }
                            }

                            if (System.Convert.ToDateTime(m_carnetExt.FechaVencRes) > fechaActual)
                            {
                                return;
                            }
                        }
                        else
                        {
                            DateTime fechaActual = m_fechaActual;
                            if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) <= fechaActual))
                            {
                                // Same calculation as the "E" branch above.
                                long diasMulta = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaIngreso);

                                do
                                {
                                    if (diasMulta > 365)
                                    {
                                        diasMulta = diasMulta - 365;
                                        if (diasMulta < 365)
                                        {
                                            diasMulta = 365;
                                        }
                                    }
                                    else
                                    {
                                        if ((diasMulta <= 90) || (diasMulta >= 91 && diasMulta <= 365))
                                        {
                                            break;
                                        }
                                    }
                                } while (diasMulta > 365);
                                if (diasMulta <= 90)
                                {
                                    m_multa = false;
                                    diasExcedidos = Convert.ToInt32(diasMulta);
                                    m_diasMulta = 0;
                                    return;
                                }
                                else if (diasMulta >= 91 && diasMulta <= 365)
                                {
                                    m_multa = true;
                                    diasExcedidos = Convert.ToInt32(diasMulta);
                                    fechaVencimiento = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                    int lnDias = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, fechaVencimiento, fechaIngreso));
                                    int multa = ObtenerTrimestre(lnDias);

                                    if (fechaVencimiento.Date < FechaCambNL.Date)
                                    {
                                        if (fechaVencimiento.Year > 2015)
                                        {
                                            if (fechaVencimiento.Year == 2016)
                                            {
                                                if (fechaVencimiento.Date.AddDays(361) < FechaCambNL.Date)
                                                {
                                                    // pago normal
                                                    multa = multa;
                                                }
                                                else
                                                {
                                                    if (fechaVencimiento >= Convert.ToDateTime("01/04/2016") && fechaVencimiento <= Convert.ToDateTime("29/06/2016"))
                                                    {
                                                        multa = 3;
                                                    }
                                                    else if (fechaVencimiento >= Convert.ToDateTime("30/06/2016") && fechaVencimiento <= Convert.ToDateTime("27/09/2016"))
                                                    {
                                                        multa = 2;
                                                    }
                                                    else if (fechaVencimiento >= Convert.ToDateTime("28/09/2016") && fechaVencimiento <= Convert.ToDateTime("26/12/2016"))
                                                    {
                                                        multa = 1;
                                                    }
                                                    else if (fechaVencimiento >= Convert.ToDateTime("27/12/2016"))
                                                    {
                                                        multa = 0;
                                                    }
                                                }
                                            }
                                            else if (fechaVencimiento.Year == 2017)
                                            {
                                                if (fechaVencimiento.Date <= Convert.ToDateTime("27/03/2017"))
                                                {
                                                    // pago normal
                                                    multa = 0;
                                                }

                                                if (fechaVencimiento.Date >= Convert.ToDateTime("28/03/2017"))
                                                {
                                                    // pago normal
                                                    multa = 0;
                                                }
                                            }
                                        }

                                    }
                                    else if (fechaVencimiento.Date >= FechaCambNL.Date)
                                    {
                                        multa = 0;
                                    }

                                    m_diasMulta = multa;
                                    return;
                                }
                            }

                            if (System.Convert.ToDateTime(m_carnetExt.FechaVencRes) > fechaActual)
                            {
                                return;
                            }
                        }
                    }
                    else if (System.Convert.ToDateTime(m_carnetExt.FechaVencRes) <= m_fechaActual)
                    {
                        #region ANTERIOR PARA EXTRANJEROS QUE NO TIENEN MOVMIGRA

                        // Same calculation again, for a beneficiary with no migratory movement;
                        // this branch is entered only after the expiry has passed.
                        DateTime fechaActual = m_fechaActual;
                        if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) <= fechaActual))
                        {
                            long diasMulta = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaIngreso);

                            do
                            {
                                if (diasMulta > 365)
                                {
                                    diasMulta = diasMulta - 365;
                                    if (diasMulta < 365)
                                    {
                                        diasMulta = 365;
                                    }
                                }
                                else
                                {
                                    if ((diasMulta <= 90) || (diasMulta >= 91 && diasMulta <= 365))
                                    {
                                        break;
                                    }
                                }
                            } while (diasMulta > 365);
                            if (diasMulta <= 90)
                            {
                                m_multa = false;
                                diasExcedidos = Convert.ToInt32(diasMulta);
                                m_diasMulta = 0;
                                return;
                            }
                            else if (diasMulta >= 91 && diasMulta <= 365)
                            {
                                m_multa = true;
                                diasExcedidos = Convert.ToInt32(diasMulta);
                                fechaVencimiento = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                int lnDias = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, fechaVencimiento, fechaIngreso));
                                int multa = ObtenerTrimestre(lnDias);

                                if (fechaVencimiento.Date < FechaCambNL.Date)
                                {
                                    if (fechaVencimiento.Year > 2015)
                                    {
                                        if (fechaVencimiento.Year == 2016)
                                        {
                                            if (fechaVencimiento.Date.AddDays(361) < FechaCambNL.Date)
                                            {
                                                // pago normal
                                                multa = multa;
                                            }
                                            else
                                            {
                                                if (fechaVencimiento >= Convert.ToDateTime("01/04/2016") && fechaVencimiento <= Convert.ToDateTime("29/06/2016"))
                                                {
                                                    multa = 3;
                                                }
                                                else if (fechaVencimiento >= Convert.ToDateTime("30/06/2016") && fechaVencimiento <= Convert.ToDateTime("27/09/2016"))
                                                {
                                                    multa = 2;
                                                }
                                                else if (fechaVencimiento >= Convert.ToDateTime("28/09/2016") && fechaVencimiento <= Convert.ToDateTime("26/12/2016"))
                                                {
                                                    multa = 1;
                                                }
                                                else if (fechaVencimiento >= Convert.ToDateTime("27/12/2016"))
                                                {
                                                    multa = 0;
                                                }
                                            }
                                        }
                                        else if (fechaVencimiento.Year == 2017)
                                        {
                                            if (fechaVencimiento.Date <= Convert.ToDateTime("27/03/2017"))
                                            {
                                                // pago normal
                                                multa = 0;
                                            }

                                            if (fechaVencimiento.Date >= Convert.ToDateTime("28/03/2017"))
                                            {
                                                // pago normal
                                                multa = 0;
                                            }
                                        }
                                    }
                                }
                                else if (fechaVencimiento.Date >= FechaCambNL.Date)
                                {
                                    multa = 0;
                                }

                                m_diasMulta = multa;
                                return;
                            }
                        }

                        if (Convert.ToDateTime(m_carnetExt.FechaVencRes) > fechaActual)
                        {
                            return;
                        }

                        #endregion
                    }
                    else
                    {
                        if (Convert.ToDateTime(m_carnetExt.FechaVencRes) > m_fechaActual)
                        {
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps a day count to fine quarters in bands of 90 days after the first 90: 0 to 90 give
        /// 0, 91 to 180 give 1, 181 to 270 give 2, 271 to 360 give 3, and 361 or more give 4.
        /// Negative counts give 0.
        /// </summary>
        private int ObtenerTrimestre(int meses)
        {
            if (meses >= 361)
            {
                return 4;
            }
            if (meses >= 271)
            {
                return 3;
            }
            if (meses >= 181)
            {
                return 2;
            }
            if (meses >= 91)
            {
                return 1;
            }
            if (meses <= 90)
            {
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Associates an organization picked in FrmEntidadBuscar with the loaded trámite after a
        /// Yes confirmation; a result with IdOrganizacion 0 is ignored. The trámite is reread so
        /// the code and name shown come from the stored association.
        /// </summary>
        private void cmdEntidadAsociar_Click(object sender, EventArgs e)
        {
            try
            {
                string id_entid = "T";
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar Entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                FrmEntidadBuscar FEB = new FrmEntidadBuscar(id_entid);
                FEB.StartPosition = FormStartPosition.CenterScreen;
                if (FEB.ShowDialog() == DialogResult.OK)
                {
                    if (FEB.Resultado.IdOrganizacion != 0)
                    {
                        DialogResult respuesta = MessageBox.Show("Desea Asociar Organización .... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        switch (respuesta)
                        {
                            case DialogResult.No:
                                return;
                        }
                        Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(FEB.Resultado.IdOrganizacion, tramiteInmActual.NumeroTramite);
                        tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                        ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                        ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
                    }
                }
                FEB.Dispose();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }
        /// <summary>
        /// Opens the maintenance form for the organization whose code is in ctlCodEntidad, so that
        /// text must parse as an integer.
        /// </summary>
        private void cmdver_Click(object sender, EventArgs e)
        {
            Organizacion org;
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede ver Organización", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (ctlCodEntidad.Text == "")
            {
                MessageBox.Show("No existe ninguna Organizacion asociado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            org = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(ctlCodEntidad.Text));
            if (org != null)
            {
                FrmEntidadMant FEM = new FrmEntidadMant(org);
                FEM.StartPosition = FormStartPosition.CenterScreen;
                FEM.ShowDialog();
            }
        }
        /// <summary>
        /// Removes the association only when the trámite has an organization and the code box is
        /// filled. tramiteInmActual is not reread here, so its IdOrganizacion keeps the old value
        /// until the next refresh.
        /// </summary>
        private void cmdquitar_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null && tramiteInmActual.IdOrganizacion != null)
            {
                if (ctlCodEntidad.Text != "")
                {
                    Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                    ctlCodEntidad.Text = "";
                    ctlEntidad.Text = "";
                    MessageBox.Show("La Organización ha sido removida del trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void UT_Load(object sender, EventArgs e)
        {

        }

        private void grupoProrroga_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rereads the beneficiary and lists all the person's trámites. If any is in state "D" or
        /// "S", FrmPersonAlerta shows the whole list and the method returns false. The counter
        /// rises only when the list has entries, so the check repeats on later approvals until the
        /// person has a trámite.
        /// </summary>
        private bool validarNombresViajeroTramite()
        {
            bool aprobar = true;

            if (DenegTram == 0)
            {
                Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                m_personatramiteDenegados = Globales.ServicioRemoto.TramiteInmListarPorPersona(Beneficiario.IdPersona);
                if (m_personatramiteDenegados != null && m_personatramiteDenegados.Count > 0)
                {
                    foreach (TramiteInm objTram in m_personatramiteDenegados)
                    {
                        if (objTram.EstadoActual == "D" || objTram.EstadoActual == "S")
                        {
                            FrmPersonAlerta m_formAlerta = new FrmPersonAlerta(m_personatramiteDenegados, Beneficiario);
                            m_formAlerta.ShowDialog();
                            aprobar = false;
                            break;
                        }
                    }
                    DenegTram = DenegTram + 1;
                }
            }
            return aprobar;
        }
        /// <summary>
        /// Checks the beneficiary's names and birth date against the not-authorized list once per
        /// form instance. It only alerts and does not change the approval flow.
        /// </summary>
        private void validarSalidaExpulsados()
        {
            if (DenegPers == 0)
            {
                if (Beneficiario == null)
                {
                    Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                }
                validarNombresViajero(Beneficiario.ApellidoPaterno, Beneficiario.ApellidoMaterno,
                    Beneficiario.Nombre, Beneficiario.FechaNacimiento);
                DenegPers = DenegPers + 1;
            }
        }
        /// <summary>
        /// Same once-per-instance pattern, for the restricted-foreigner search.
        /// </summary>
        private void validarExtranjeroRestriccion()
        {
            if (DenegExtr == 0)
            {
                if (Beneficiario == null)
                {
                    Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                }
                validarExtranjeroRestriccionAlerta(Beneficiario);
                DenegExtr = DenegExtr + 1;
            }
        }
        /// <summary>
        /// Collapses repeated spaces in each name before the search and passes only the date part
        /// of the birth date. With matches it shows FrmPersonNoAutorizada, owned by the parent
        /// control, and returns its result; otherwise it returns DialogResult.None and sets
        /// m_personaNoAuto to null.
        /// </summary>
        private DialogResult validarNombresViajero(String Paterno, String Materno, String Nombres,
            DateTime FechaNacimiento)
        {
            DialogResult resultado = DialogResult.None;
            m_personaNoAuto =
                Globales.ServicioRemoto.validarNombresPersonaNoAutorizadaActivo(
                    Funciones.eliminarEspaciosDejarUno(Paterno), Funciones.eliminarEspaciosDejarUno(Materno),
                    Funciones.eliminarEspaciosDejarUno(Nombres), FechaNacimiento.Date,
                    TipoSIMPersonaNoAutoriza.INM);
            if (m_personaNoAuto != null && m_personaNoAuto.Count > 0)
            {
                FrmPersonNoAutorizada frmPersonNoAutorizada = new FrmPersonNoAutorizada(m_personaNoAuto);
                resultado = frmPersonNoAutorizada.ShowDialog(this.Parent);
                return resultado;
            }
            m_personaNoAuto = null;
            return resultado;
        }
        /// <summary>
        /// Searches restricted foreigners by normalized names, nationality, birth date and sex, and
        /// shows the alert list when any match.
        /// </summary>
        private void validarExtranjeroRestriccionAlerta(Persona beneficiario2)
        {
            m_ENT1 =
                Globales.ServicioRemoto.BuscarExtranjeroNoTramiteR2(
                    Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoPaterno),
                    Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoMaterno),
                    Funciones.eliminarEspaciosDejarUno(beneficiario2.Nombre), beneficiario2.IdPaisNacionalidad,
                    beneficiario2.FechaNacimiento, beneficiario2.Sexo);
            if (m_ENT1 != null && m_ENT1.Count > 0)
            {
                FrmExtranjeRestricAlerta CEE = new FrmExtranjeRestricAlerta(m_ENT1);
                CEE.ShowDialog();
            }
        }

        #endregion
    }
}
