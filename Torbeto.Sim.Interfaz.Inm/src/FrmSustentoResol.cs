/*
 * Loads a migratory status change procedure by its number, shows its resolution document,
 * procedure data and the person's current and requested status, and lets the user edit and save
 * the resolution's supporting text. On load, the status change record read from the remote service
 * must exist and have a requested status id above zero, or the form closes. Its previous and
 * requested ids are then used by CargarTramite, which fills the labels and the movement and
 * extension lists that the later loops and date helpers read. Saving checks that the procedure
 * belongs to the configured dependency, asks for confirmation, and sends the text with the
 * document ids to the remote service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Gma.QrCodeNet.Encoding;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSustentoResol : System.Windows.Forms.Form
    {
        private int nIdVisualizar;
        /// <summary>
        /// Procedure number given to the constructor. Every load and save read uses it, and the
        /// parameterless constructor leaves it null.
        /// </summary>
        private string sNumTram;
        /// <summary>
        /// Previous and requested status ids copied from the status change record during load. They
        /// are used as keys into CalidadMigratoriaMaestro.
        /// </summary>
        private int nIdCalActu;
        private int nIdCalNuev;
        /// <summary>
        /// Document type codes looked up in ParametroMaestro when the form object is constructed,
        /// before any load step runs.
        /// </summary>
        private string CodDoc = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
        private string CodDocIN = Globales.ParametroMaestro["ID_DOC_INFORME_DIN"];
        private string CodDocING = Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"];
        private TramiteInm m_tramiteInm;
        private Expediente m_expediente;
        private Persona m_Persona;
        private List<Persona> m_listaBeneficiarios;
        private SortableSearchableList<Persona> m_listaBeneficiarios02;
        /// <summary>
        /// Replaced in CargarTramite by the resolution document read for the procedure. Its
        /// IdDocOficial and IdDocumento are what Grabar sends.
        /// </summary>
        private DocumentoOficial m_Documento = new DocumentoOficial();
        /// <summary>
        /// Server date, read once at construction. The date helpers return it as their fallback
        /// value.
        /// </summary>
        private DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
        private List<DocumentoOficial> col_Informe = new List<DocumentoOficial>();
        private List<DocumentoAdjunto> col_DocAdjunto = new List<DocumentoAdjunto>();
        private List<Documento> colDocumento;
        private string TipoCalidadAnt;
        private string TipoCalidadNuev;
        private MovMigra m_movimiento;
        private Prorroga m_prorroga;
        /// <summary>
        /// Up to 10 movements and all extensions of the person, filled in CargarTramite. They start
        /// empty so the load loops have something to iterate.
        /// </summary>
        private List<MovMigra> listamov = new List<MovMigra>();
        private List<Prorroga> listaPro = new List<Prorroga>();
        private TramiteInm m_permisoViaje;
        /// <summary>
        /// Set only when the load loop picks an entry movement. fechaHastaXMovMigra warns the user
        /// when it is still false.
        /// </summary>
        private bool haveEntrada;
        private EtapaTramiteInm m_etapaActual = new EtapaTramiteInm();
        private CambioCalMig m_CCM;
        private string ANTES_EV_NP = "0";
        private CambioCalMig CCM = new CambioCalMig();
        private List<MovMigra> m_movmigraLista;
        private int JZLima;
        private CambioCalMig m_CCM2 = new CambioCalMig();
        private DateTime FcJZ;
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        

        public FrmSustentoResol()
        {
            InitializeComponent();
        }

        /// <summary>
        /// NumTra is the procedure number that the Load handler reads.
        /// </summary>
        public FrmSustentoResol(string NumTra)
        {
            InitializeComponent();
            this.sNumTram = NumTra;
        }

        /// <summary>
        /// A value set before the form loads is overwritten, because CargarTramite reassigns
        /// m_Documento.
        /// </summary>
        public DocumentoOficial DocOficial
        {
            set { m_Documento = value; }
            get { return m_Documento; }
        }

        /// <summary>
        /// Runs the steps in a fixed order: the document filter, the status change guard, the
        /// status ids, then CargarTramite (which needs those ids), then the extension and movement
        /// picks, then the result label.
        /// </summary>
        private void FrmInforme_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.LlenarMaestros();
                
                // A missing record and a requested status id of zero or less both show the same
                // message, close the form and skip the rest of the load.
                CambioCalMig cCMLlenado = Globales.ServicioRemoto.CambioCalMigLeer(this.sNumTram, false);
                
                if (cCMLlenado == null)
                {
                    MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                    return;
                }
                else
                {
                    if (cCMLlenado.IdCalSolicitada <= 0)
                    {
                        MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        return;
                    }
                }

                // These must be set before CargarTramite, which indexes the status master with
                // both ids to fill the labels.
                this.nIdCalActu = cCMLlenado.IdCalAnterior;
                this.nIdCalNuev = cCMLlenado.IdCalSolicitada;

                this.CargarTramite(sNumTram);

                #region Prorroga mas reciente
                // Keeps the extension with the latest FechaVencimiento, seeded by the first
                // element. For due dates 10/03, 05/06 and 01/02 it keeps 05/06, and a tie keeps
                // the earlier one. An empty list leaves m_prorroga null.
                for (int n = 0; n < this.listaPro.Count; n++)
                {
                    if (n == 0)
                        this.m_prorroga = listaPro[n];
                    Prorroga temp = listaPro[n];
                    if (m_prorroga.FechaVencimiento < temp.FechaVencimiento)
                        this.m_prorroga = temp;
                }
                #endregion Prorroga mas reciente

                // Ultimo movimiento migratorio
                #region Ultimo movimiento migratorio
                for (int n = 0; n < this.listamov.Count; n++)
                {
                    // Picks the first movement, in the order the service returned, that has Tipo
                    // "E", a status id other than 148 and a control date before the procedure's
                    // registration. It records that movement's id on the procedure through the
                    // service, then stops scanning.
                    MovMigra temp = listamov[n];
                    if (temp.Tipo.Equals("E"))
                    {
                        if (temp.IdCalidad != 148)
                        {
                            if (temp.FechaControl < m_tramiteInm.FechaHoraReg)
                            {
                                Globales.ServicioRemoto.TramiteInmModificaridMovMigr(temp.IdMovMigratorio, m_tramiteInm.NumeroTramite);
                                this.m_movimiento = listamov[n];
                                this.haveEntrada = true;
                                break;
                            }
                        }
                    }
                }
                #endregion Ultimo movimiento migratorio

                // Convert.ToDateTime parses the parameter text with the current culture. A value
                // that is not a date throws and ends the load through the catch below.
                FcJZ = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_CAMB_JZ1"));

                Dependencia cDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                // Needs m_tramiteInm, so it has to run after CargarTramite.
                this.CargarResultadoFinalTramite();

                TramiteInm tram = new TramiteInm();

                tram = Globales.ServicioRemoto.TramiteInmLeer(this.m_tramiteInm.NumeroTramite, false);
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is handed to SimException.LanzarError, and the
                // remaining steps are skipped.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Adds m_CCM2.Permanencia to the date part of CCM.FechaAprobacion, in days for "D", months
        /// for "M" or years for "A". For example, an approval on 15/01 with 3 and "M" gives 15/04.
        /// Any other unit returns "". The result is a short date string in the current culture.
        /// </summary>
        private string ObtenerFechaVencVisa(string valor)
        {
            try
            {
                switch (valor)
                {
                    case "D":
                        return Convert.ToDateTime(CCM.FechaAprobacion).Date.AddDays(Convert.ToDouble(m_CCM2.Permanencia)).Date.ToShortDateString();
                    case "M":
                        return Convert.ToDateTime(CCM.FechaAprobacion).Date.AddMonths(Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                    case "A":
                        return Convert.ToDateTime(CCM.FechaAprobacion).Date.AddYears(Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                    default:
                        return "";
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }
        }

        /// <summary>
        /// Reads the procedure again and compares its trimmed dependency id with the configured
        /// dependency's id. On a mismatch it stops before asking for confirmation. A "No" answer
        /// returns without saving.
        /// </summary>
        private void cmdGuardar_Click(System.Object sender, System.EventArgs e)
        {
            TramiteInm tram = new TramiteInm();

            tram = Globales.ServicioRemoto.TramiteInmLeer(this.sNumTram, false);
            Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

            if (tram.IdDependencia.Trim() != dependencia.IdDependencia.Trim())
            {
                MessageBox.Show("Solamente se puede Guardar el Sustento en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.ctlNroResolucion.Enabled = false;

            if (MessageBox.Show("Esta seguro de registrar sustento del Trámite " + tram.NumeroTramite + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;

            Grabar();
        }

        private void CargarEtapas()
        {
            try
            {
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(this.m_tramiteInm.NumeroTramite);

                this.m_etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Reads a fresh copy of the procedure by the number in m_tramiteInm and maps its
        /// one-letter EstadoActual to a message. A letter outside A, D, S, E, N and B clears the
        /// label.
        /// </summary>
        private void CargarResultadoFinalTramite()
        {
            try
            {
                TramiteInm tram = new TramiteInm();

                tram = Globales.ServicioRemoto.TramiteInmLeer(this.m_tramiteInm.NumeroTramite, false);

                if (tram.EstadoActual == "A")
                    this.lblResultado.Text = "EL TRÁMITE ESTÁ 'APROBADO'";
                else if (tram.EstadoActual == "D")
                    this.lblResultado.Text = "EL TRÁMITE ESTÁ 'DENEGADO'";
                else if (tram.EstadoActual == "S")
                    this.lblResultado.Text = "EL TRÁMITE ESTÁ COMO 'SUSTRACCIÓN DE LA MATERIA'";
                else if (tram.EstadoActual == "E")
                    this.lblResultado.Text = "EL TRÁMITE ESTÁ 'DESISTIDO'";
                else if (tram.EstadoActual == "N")
                    this.lblResultado.Text = "EL TRÁMITE ESTÁ COMO 'NO PRESENTADA'";
                else if (tram.EstadoActual == "B")
                    this.lblResultado.Text = "EL TRÁMITE ESTÁ COMO 'ABANDONO'";
                else
                    this.lblResultado.Text = "";
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdSalir_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When the current status type is "T", the start date comes from the movements. Otherwise
        /// it is the carnet's inscription date if a carnet is given, and the movement date if not.
        /// </summary>
        public DateTime obtenerPermanenciaDesde(Extranjero ext, CarnetExtranjeria carnet)
        {
            if (Globales.CalidadMigratoriaMaestro[this.nIdCalActu].Tipo == "T")
                return this.fechaIngresoXMovMigra();
            else
            {
                if (carnet != null)
                {
                    return carnet.FechaInscripcion;
                }
                else
                    return this.fechaIngresoXMovMigra();
            }
        }

        /// <summary>
        /// With no movements and m_CCM set, it returns the server date only for requested status 58
        /// with nationality "ARN", and throws otherwise. With no movements and m_CCM null, it shows
        /// a message and returns the server date. With movements, it uses the entry picked on load,
        /// or the first listed movement.
        /// </summary>
        public DateTime fechaIngresoXMovMigra()
        {
            if (this.listamov.Count == 0)
            {
                if (this.m_CCM != null)
                {
                    if (m_CCM.IdCalSolicitada == 58 && m_Persona.IdPaisNacionalidad == "ARN")
                        return this.FechaActu;
                    Exception ex = new Exception("No se encuentra los movimientos migratorios de la persona. Se requiere para imprimir el Informe.");
                    throw ex;
                }
                else
                {
                    MessageBox.Show("NO se ha ingresado la nueva Calidad Migratoria al Extranjero", "Verificar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return this.FechaActu;
                }
            }
            else
            {
                if (m_movimiento != null)
                    return m_movimiento.FechaControl;
                else
                    return listamov[0].FechaControl;
            }
        }

        /// <summary>
        /// A carnet with a non-null FechaVencRes gives the end date directly. Any other case falls
        /// back to the movement and extension calculation.
        /// </summary>
        public DateTime obtenerPermanenciaHasta(Extranjero ext, CarnetExtranjeria carnet)
        {
            if (Globales.CalidadMigratoriaMaestro[this.nIdCalActu].Tipo == "T")
                return this.fechaHastaXMovMigra();
            else
            {
                if (carnet != null)
                {
                    if (carnet.FechaVencRes != null)
                    {
                        return Convert.ToDateTime(carnet.FechaVencRes);
                    }
                }
                return this.fechaHastaXMovMigra();
            }
        }

        /// <summary>
        /// The result starts as the local current time and becomes control date plus Permanencia
        /// days when an entry movement was picked. A later extension wins. For example, a control
        /// date of 01/03 with 90 days gives 30/05; an extension ending 15/06 returns 15/06, while
        /// one ending 01/05 returns 30/05.
        /// </summary>
        public DateTime fechaHastaXMovMigra()
        {
            if (this.listamov.Count == 0)
            {
                if (this.m_CCM != null)
                {
                    if (m_CCM.IdCalSolicitada == 58 && m_Persona.IdPaisNacionalidad == "ARN")
                        return this.FechaActu;
                    Exception ex = new Exception("No se encuentran los movimientos migratorios de la persona. Se requiere para imprimir el Informe.");
                    throw ex;
                }
                else
                {
                    MessageBox.Show("NO se le ha ingresado la nueva Calidad Migratoria al Extranjero", "Verificar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return this.FechaActu;
                }
            }
            else
            {
                DateTime dttemp = DateTime.Now;
                if (m_movimiento != null)
                {
                    DateTime dt = m_movimiento.FechaControl;
                    dttemp = dt.Date.AddDays(m_movimiento.Permanencia);
                }
                if (m_prorroga != null)
                {
                    if (m_prorroga.FechaVencimiento > dttemp)
                        return this.m_prorroga.FechaVencimiento;
                    else
                    {
                        if (!haveEntrada)
                            MessageBox.Show("No se ha encontrado el movimiento migratorio de ingreso al país. Verificar", "Movimiento Migratorio no encontrado");
                        return dttemp;
                    }
                }
                else
                {
                    // Without a picked entry movement and without a later extension, the returned
                    // value is still the local current time, so the user is warned.
                    if (!haveEntrada)
                        MessageBox.Show("No se ha encontrado el movimiento migratorio de ingreso al país. Verificar", "Movimiento Migratorio no encontrado");
                    return dttemp;
                }
            }
        }

        /// <summary>
        /// Stores the first of the person's procedures with type id 39 in m_permisoViaje and
        /// reports whether one was found.
        /// </summary>
        private bool permisoDeViaje(Guid idPersona)
        {
            List<TramiteInm> temp = Globales.ServicioRemoto.TramiteInmListarPorPersona(idPersona);
            for (int i = 0; i < temp.Count; i++)
            {
                if (temp[i].IdTipoTramite == 39)
                {
                    m_permisoViaje = temp[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the carnet with the latest FechaVencRes, seeded by the first element, or a new
        /// empty carnet for an empty list. With a nullable date, a comparison against null is
        /// false, so a null date never replaces or is replaced.
        /// </summary>
        public CarnetExtranjeria ultimoCarnetExtranjeria(List<CarnetExtranjeria> ce)
        {
            CarnetExtranjeria carnet = new CarnetExtranjeria();
            for (int i = 0; i < ce.Count; i++)
            {
                if (i == 0)
                {
                    carnet = ce[0];
                }
                CarnetExtranjeria nuevo = ce[i];
                if (carnet.FechaVencRes < nuevo.FechaVencRes)
                {
                    carnet = nuevo;
                }
            }
            return carnet;
        }

        private void ctlFechaEnvio_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The empty mask reads "  /  /", and only then is validation skipped. A partly typed
            // date is reported and not checked further.
            if (this.ctlFechaEnvio.Text.Equals("  /  /"))
                return;
            // Only messages are shown. e.Cancel is never set, so focus can still leave the box. A
            // date before the emission date is reported and then still checked against today.
            DateTime dttemp;
            if (!DateTime.TryParse(this.ctlFechaEnvio.Text, out dttemp))
            {
                MessageBox.Show("Fecha De Envio no es válida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dttemp.Date < DateTime.Parse(this.ctlFecEmision.Text).Date)
            {
                MessageBox.Show("Fecha De Envio no puede ser \r\n antes de la Fecha de Emisión.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ctlFechaEnvio.Focus();
            }

            // A date later than the server date is replaced with the server date's short form and
            // the box is focused again.
            DateTime dttemp2 = DateTime.Parse(this.ctlFechaEnvio.Text);
            if (dttemp2.Date > Globales.ServicioRemoto.FechaActual().Date)
            {
                MessageBox.Show("La Fecha de Envio del informe NO puede ser Mayor a la Fecha Actual.", "Fecha inválida",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ctlFechaEnvio.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
                this.ctlFechaEnvio.Focus();
            }
        }

        private void ctlNroInforme_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.ctlNroResolucion.Text != "")
            {
                int totalItems = col_Informe.Count;
                
            }
        }


        /// <summary>
        /// Reads the resolution document by procedure and the ID_DOC_RESOLGERENC type, then the
        /// procedure, file, person, all official documents, 10 movements and the extensions, and
        /// then fills the controls. It returns false when the stored supporting text is empty.
        /// </summary>
        private bool CargarTramite(string numero)
        {
            try
            {
                this.m_Documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(numero, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"].Trim());
                
                this.m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                this.m_expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(numero);

                this.m_Persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                this.col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                this.listamov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_tramiteInm.IdPersona, 10);
                this.listaPro = Globales.ServicioRemoto.ProrrogaListarSinEstadoPorPersona(this.m_tramiteInm.IdPersona);

                this.ctlSustento.Text = m_Documento.RequisitoAdjunto;
                this.ctlNroResolucion.Text = m_Documento.NumeroDoc;
                this.lblNumeroTramite.Text = this.m_tramiteInm.NumeroTramite;
                this.ctlFecEmision.Text = m_Documento.FechaEmision.ToString();
                this.ctlFechaEnvio.Text = m_Documento.FechaEnvio.ToString();
                this.ctlNroInterno.Text = this.m_expediente.NumeroTramite.ToString();

                // For type id 55, the current status labels and TipoCalidadAnt are left untouched.
                // The requested status is always shown.
                if (this.m_tramiteInm.IdTipoTramite != 55)
                {
                    this.lblCodCalActual.Text = Globales.CalidadMigratoriaMaestro[nIdCalActu].Sigla;
                    this.lblDescCalActual.Text = Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion + " : " + Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
                    // Tipo "R" maps to RESIDENTE, and any other value maps to TEMPORAL.
                    this.TipoCalidadAnt = Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "R" ? "RESIDENTE" : "TEMPORAL";
                }

                this.lblCodCalNueva.Text = Globales.CalidadMigratoriaMaestro[nIdCalNuev].Sigla;
                this.lblDescCalNueva.Text = Globales.CalidadMigratoriaMaestro[nIdCalNuev].Descripcion + " : " + Globales.CalidadMigratoriaMaestro[nIdCalNuev].Tipo;
                this.TipoCalidadNuev = Globales.CalidadMigratoriaMaestro[nIdCalNuev].Tipo == "R" ? "RESIDENTE" : "TEMPORAL";

                // The person labels are filled only when the person was found. Nationality is
                // looked up in PaisMaestro by the person's country id.
                if (this.m_Persona != null)
                {
                    this.lblNombres.Text = this.m_Persona.Nombre + " " + this.m_Persona.ApellidoPaterno + " " + this.m_Persona.ApellidoMaterno;
                    this.lblNacionalidad.Text = Globales.PaisMaestro[this.m_Persona.IdPaisNacionalidad].Nacionalidad;
                    this.lblFecNac.Text = this.m_Persona.FechaNacimiento.ToShortDateString();
                }

                if (ctlSustento.Text == "")
                {
                    return false;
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
        /// Joins each attachment as requisite, description and number, with "&lt;NO DEFINIDO&gt;"
        /// treated as blank and ", " between items. It then lowercases the whole text, uppercases
        /// the first letter and adds a period. For example, PASAPORTE/123 and CARNET/9 give
        /// "Pasaporte123, carnet9." No attachments give "".
        /// </summary>
        private string CargarDocAdjunto()
        {
            this.col_DocAdjunto = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(this.m_tramiteInm.NumeroTramite);
            string docAd = "";
            for (int i = 0; i < col_DocAdjunto.Count; i++)
            {
                DocumentoAdjunto temp = this.col_DocAdjunto[i];
                string descDoc = temp.DescDocumento.Equals("<NO DEFINIDO>") ? "" : temp.DescDocumento;
                if (i == 0)
                    docAd = docAd + temp.DescRequisito + descDoc + temp.NumeroDoc;
                else
                    docAd = docAd + ", " + temp.DescRequisito + descDoc + temp.NumeroDoc;
            }
            int j = col_DocAdjunto.Count;
            if (docAd != "")
            {
                string cadmin = docAd.ToLower();
                string cadmay = "";
                string coma = ".";
                string acum = cadmin[0].ToString();
                acum = acum.ToUpper();
                for (int k = 1; k < cadmin.Length; k++)
                {
                    cadmay = cadmay + cadmin[k];
                }
                cadmay = acum + cadmay;
                docAd = cadmay + coma;
            }
            return docAd;
        }

        private string CargarSumilla()
        {
            string codTramite = Globales.TipoTramiteMaestro[this.m_tramiteInm.IdTipoTramite].Sigla;
            string cal = "";
            for (int i = 0; i < this.lblDescCalNueva.Text.Length; i++)
            {
                if (this.lblDescCalNueva.Text[i] == ':')
                    break;
                else
                    cal = cal + this.lblDescCalNueva.Text[i];
            }
            string calCodigoNueva = this.lblCodCalNueva.Text;
            string calCodigoAntigua;
            string cal2 = "";
            if (this.m_tramiteInm.IdTipoTramite != 55)
            {
                string cal3 = "";
                for (int i = 0; i < this.lblDescCalActual.Text.Length; i++)
                {
                    if (this.lblDescCalActual.Text[i] == ':')
                        break;
                    else
                        cal3 = cal3 + this.lblDescCalActual.Text[i];
                }

                calCodigoAntigua = this.lblCodCalActual.Text;
            }
            return cal2;
        }

        private string CargarObservaciones()
        {
            string obs = "";
            return obs;
        }

        /// <summary>
        /// Only an exactly empty text is rejected, so whitespace alone is accepted and sent. The
        /// ids come from the document loaded in CargarTramite. A service failure goes to
        /// LanzarError and returns false.
        /// </summary>
        private bool Grabar()
        {
            try
            {
                if (ctlSustento.Text == "")
                {
                    MessageBox.Show("Debe ingresar Sustento de Resolución.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string sIdDocOficial = this.m_Documento.IdDocOficial;
                string sIdDocumento = this.m_Documento.IdDocumento;
                string sNumeroTramite = this.m_tramiteInm.NumeroTramite;
                string sSustento = this.ctlSustento.Text;

                Globales.ServicioRemoto.ActualizaSustentoDocOficila(sNumeroTramite, sIdDocumento, sIdDocOficial, sSustento);

                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Maps type ids 55, 59, 31 and 58 to their fixed codes. Any other id gives "".
        /// </summary>
        private string tiptramite(int tiptr)
        {
            string cal = "";
            if (tiptr == 55)
            {
                cal = "SOL";
            }
            if (tiptr == 59)
            {
                cal = "CCV";

            }
            if (tiptr == 31)
            {
                cal = "COV";
            }
            if (tiptr == 58)
            {
                cal = "CCM";
            }
            return cal;
        }

        /// <summary>
        /// Copies the document master and keeps what matches the three equality conditions on
        /// IdDocumento set in MemberMatch. The "CE " value keeps its trailing space.
        /// </summary>
        private void LlenarMaestros()
        {
            this.colDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);
            MemberMatch<Documento> concidencias = new MemberMatch<Documento>();
            concidencias.FindClasses.Add(new FindClass("IdDocumento", "FIC", TipoComparacion.Igual));
            concidencias.FindClasses.Add(new FindClass("IdDocumento", "CE ", TipoComparacion.Igual));
            concidencias.FindClasses.Add(new FindClass("IdDocumento", "TAM", TipoComparacion.Igual));
            this.colDocumento = this.colDocumento.FindAll(concidencias.Match);
        }

        /// <summary>
        /// Returns the control date of the first movement with Tipo "E", in list order. A null
        /// list, or one with no entry, gives the server date.
        /// </summary>
        private DateTime movMigra()
        {
            if (this.listamov != null)
            {
                foreach (MovMigra mov in this.listamov)
                {
                    if (mov.Tipo == "E")
                        return mov.FechaControl;
                }
                return this.FechaActu;
            }
            return this.FechaActu;
        }

        /// <summary>
        /// Opens the person form modally in edit state, only when a person was loaded.
        /// </summary>
        private void FrmExtranjeroD_Click(object sender, EventArgs e)
        {
            if (m_Persona != null)
            {
                FrmExtranjero frm = new FrmExtranjero(m_Persona, EstadosForm.Modificar);
                frm.ShowDialog();
            }
        }

        private void ctlIdDocuRef_Validating(object sender, CancelEventArgs e)
        {
        }

        private void lblResultado_Click(object sender, EventArgs e)
        {

        }
    }
}
