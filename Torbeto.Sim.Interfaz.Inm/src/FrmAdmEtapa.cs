/*
 * Runs a form for administering the stages of an immigration procedure. A procedure number comes
 * from the constructor, from typing in ctlTramite or from a search dialog, and MostrarDatos loads
 * it: it fills the header labels, sets the control states through estado, and calls cargarEtapa to
 * bind the stage list to the grid. On the stages tab the user ticks rows and either deletes them
 * or steps them back, each after a chain of permission, origin and stage-rule checks. The accept
 * button either returns a closed procedure to pending or only saves the observation text.
 * v_tramite is the shared state: every action returns at once while it is null, and every
 * successful action reloads from the remote service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmAdmEtapa : Form
    {
        /// <summary>
        /// Stage rows of the loaded procedure. cargarEtapa replaces the list and binds it to
        /// EtapasBindingSource, so the grid rows and this list stay in the same order.
        /// </summary>
        List<Torbeto.Sim.Entidad.EtapaTramiteInm> m_listaEtapaTramite;
       
        /// <summary>
        /// Scratch list refilled from expedientelistarnumeroestado before each follow-up step on
        /// stage 46 or 11; only its first element is read.
        /// </summary>
        List<Torbeto.Sim.Entidad.Expediente> m_listarexpediente;

        /// <summary>
        /// The procedure currently shown. It is null until MostrarDatos gets a result, and the
        /// delete, step-back and accept handlers all return at once while it is null.
        /// </summary>
        TramiteInm v_tramite;
        /// <summary>
        /// Bound item of the last grid row after each cargarEtapa call; it supplies the stage name,
        /// state and date shown on the first tab.
        /// </summary>
        EtapaTramiteInm etapaActual;

        #region "Metodos"

        /// <summary>
        /// With this constructor NumTra stays empty, so FrmAdmEtapa_Load loads nothing and the user
        /// must enter or search for a number.
        /// </summary>
        public FrmAdmEtapa()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Procedure number handed to the second constructor. An empty value is how the load
        /// handler knows there is nothing to preload.
        /// </summary>
        string NumTra = "";
        /// <summary>
        /// Set only in the stage-11 step-back branch and then passed to
        /// expedientemodificarestadounica; nothing else reads these two fields.
        /// </summary>
        string snumeroexpediente = "";
        string snumerotramite = "";
        /// <summary>
        /// Stores the number but does not load it here; the lookup waits for the Load event, when
        /// the controls are ready to be filled.
        /// </summary>
        public FrmAdmEtapa(string m_tramite)
        {
            InitializeComponent();
            NumTra = m_tramite;
        }

        #region "Eventos"

        /// <summary>
        /// Preloads a procedure by putting the number in the text box and calling the validating
        /// handler directly, so the same load path is used as when the user leaves the box.
        /// </summary>
        private void FrmAdmEtapa_Load(object sender, EventArgs e)
        {
            if (NumTra != "")
            {
                ctlTramite.Text = NumTra.Trim();
                ctlTramite_Validating(ctlTramite, new System.ComponentModel.CancelEventArgs());
            }
        }

        /// <summary>
        /// Opens the shared search dialog modally and reuses the validating handler to load the
        /// chosen procedure.
        /// </summary>
        private void cmdBuscarTramite_Click(object sender, EventArgs e)
        {
            Torbeto.Sim.Interfaz.Comun.FrmTramiteBuscar buscarTramite = new Torbeto.Sim.Interfaz.Comun.FrmTramiteBuscar();
            buscarTramite.ShowDialog();

            // Any result other than OK, such as closing the dialog, leaves the current procedure
            // and grid unchanged.
            if (buscarTramite.DialogResult == DialogResult.OK)
            {
                Tramite tramite = buscarTramite.ResultadoTramite;

                ctlTramite.Text = tramite.NumeroTramite.Trim();
                ctlTramite_Validating(ctlTramite, new System.ComponentModel.CancelEventArgs());

            }
        }

        /// <summary>
        /// Deletes the ticked stage. The work runs in this order: origin and channel checks,
        /// permission, dependency, row scan, per-stage rules, confirmation, remote delete,
        /// follow-up for stage 46, and finally a reload. Any failed check shows a message and
        /// returns before anything is changed on the server.
        /// </summary>
        private void cmdEliminar_Click(object sender, EventArgs e)
        {
            if (v_tramite == null)
                return;
            #region validacion para borrar etapas de los trámites (SW) de la WEB.
            // Substring(0, 2) reads the first two characters of the number, so a number shorter
            // than two characters would throw here. The test only applies to the EXO_TAE procedure
            // type.
            if (v_tramite.IdTipoTramite == (int)TipoTramiteIMN.EXO_TAE && v_tramite.NumeroTramite.Substring(0, 2) == "SW")
            {
                MessageBox.Show("NO se puede Eliminar etapas del trámite " + v_tramite.NumeroTramite + " porque es un trámite realizado vía WEB", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion
            #region Validacion borrar etapas de trámites de Permiso de Trabajo por Agencia Virtual
            // These lookups run for every procedure type, even though the block only blocks
            // PER_TRAB. When no expediente exists the detail list stays null and the condition
            // below is false.
            Torbeto.Sim.Entidad.Expediente expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteSimple(v_tramite.NumeroTramite);// Busco el número de duplicado para ver si existe
            List<Torbeto.Sim.Entidad.DetalleExpediente> lstDetExpediente = expediente != null ? Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(expediente.NumeroExpediente) : null; //Busco los tramites de los duplicados para saber Número de sesion.
            // The session id is read as a single parameter and converted to int on each click. A
            // non-numeric value makes Convert throw, and since this is outside the try block the
            // exception is not caught here.
            int idSesion = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_SESION_AG_VIRTUAL"));// Identificador de sesión para agencia virtual.

            // Only the first detail row's IdSesion is compared. A PER_TRAB procedure whose first
            // detail came from that session cannot have its stages deleted.
            if (lstDetExpediente != null && lstDetExpediente.Count > 0 && idSesion == lstDetExpediente[0].IdSesion &&
                v_tramite.IdTipoTramite == (int)TipoTramiteIMN.PER_TRAB)//válido únicamente para PT
            {
                MessageBox.Show("NO se pueden eliminar etapas de trámites de Permiso de Trabajo, realizados por Agencia Virtual", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion

            // Permission check against the current operator. The true, true arguments are passed
            // as given; a false result ends the click without further messages from this method.
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ELIMINAR_ETAPA_TRAMITE_INM", true, true))      
                return;
            
            // Blocks the operation when the procedure number's prefix does not belong to the
            // configured dependency, unless the user holds the sede-wide permission (see
            // validadDependenciaTram).
            if (validadDependenciaTram() == false)
                return;


            // etapasActivas is incremented once per row before the selection test, so on row i it
            // equals i + 1. It only equals RowCount on the last row.
            List<EtapaTramiteInm> etapasEliminar = new List<EtapaTramiteInm>();
            int etapasActivas = 0;

            bool etapaImpresionAprobada = false;
            // The scan also records whether a finalized printing stage exists anywhere in the
            // grid; the per-stage loop below uses that flag for a warning.
            for (int i = 0; i < gridEtapasTramite.RowCount; i++)
            {
                etapasActivas++;
                DataGridViewRow row = gridEtapasTramite.Rows[i];
                EtapaTramiteInm etapa = (EtapaTramiteInm)row.DataBoundItem;
                // Stage ids are compared with master parameters read through
                // Globales.ParametroMaestro and converted with Convert.ToInt32 on every row.
                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapa.Estado == "F")
                    etapaImpresionAprobada = true;

                // Relies on gridEtapasTramite_RowsAdded having put 0 in every row's unbound
                // seleccionar cell; ticking stores the column's TrueValue "1". Both parse here to
                // 0 or 1.
                if (Int32.Parse(row.Cells["seleccionar"].Value.ToString()) == 1)
                {
                    // Any ticked row that is not the last one aborts the whole delete. Example:
                    // with 5 rows and row index 2 ticked, etapasActivas is 3, not 5, so the
                    // message is shown. Only the last stage can be deleted.
                    if (gridEtapasTramite.RowCount != etapasActivas)
                    {
                        MessageBox.Show("No se puede eliminar la etapa seleccionada. Verifique", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    etapasEliminar.Add((EtapaTramiteInm)row.DataBoundItem);
                }
            }

            // Per-stage rules. The first rule that fails returns, so no stage is deleted unless
            // every selected stage passes every rule.
            foreach (EtapaTramiteInm etapasEli in etapasEliminar)
            {
                #region ETAPA MESA DE PARTES
                // Reception stages (mesa de partes and DINM reception) can never be deleted,
                // whatever the procedure type.
                if (etapasEli.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]))
                {
                    MessageBox.Show("Esta Intentando Eliminar la Etapa de Recepción de Mesa de Partes. Esta etapa no se puede eliminar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
                #region ETAPA RECEPCION DINM
                if (etapasEli.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
                {                    MessageBox.Show("Esta Intentando Eliminar la Etapa de RECEPCIÓN DINM. Esta etapa no se puede eliminar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                    return;
                }               
                #endregion

                #region RECONSIDERACION
                // Reconsideration is protected from deletion only for CAM_CALMIG; for other types
                // this rule does not apply.
                if ((Convert.ToInt32(TipoTramiteIMN.CAM_CALMIG) == v_tramite.IdTipoTramite) && etapasEli.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]))
                {
                    MessageBox.Show("Esta Intentando Eliminar la Etapa de RECONSIDERACION. Esta etapa no se puede eliminar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // This remote query runs once per selected stage, whatever the procedure type. The
                // appeal checks inside the block only run when at least one appeal-type
                // administrative recourse exists.
                List<RecursoAdm> recursoModulo = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(v_tramite.NumeroTramite, Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_APELA"]));
                if (recursoModulo.Count > 0)
                {
                    List<DocumentoRecurso> listaDocumentoRecApelacion = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recursoModulo[0].IdRecursoAdm,Convert.ToInt32(Globales.ParametroMaestro["CDN_DEST_APEL"]));
                    // An evaluation stage of a CAM_CALMIG procedure is protected when the recourse
                    // has documents with the CDN_DEST_APEL status.
                    if (listaDocumentoRecApelacion.Count > 0 && Convert.ToInt32(TipoTramiteIMN.CAM_CALMIG) == v_tramite.IdTipoTramite && ((etapasEli.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]))))
                    {
                        MessageBox.Show("Esta Intentando Eliminar la Etapa de EVALUACION. Esta etapa proviene de un recurso de apelación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    int cantApelaciones=0; //Existe Trámite de Apelación como Recurso  ó como Admitido Volver a Tramitar
                    // The appeal count is queried per selected stage. Example: a count of 1 plus
                    // an evaluation stage whose previous stage is ID_APELACION triggers the
                    // EVALUACION II block below.
                    cantApelaciones = Globales.ServicioRemoto.Existe_PorNroTramite_Apelacion(v_tramite.NumeroTramite);
                    // The next two rules protect evaluation and printing stages that were reached
                    // from the appeal stage, identified through IdEtapaAnterior.
                    if (cantApelaciones > 0 && ((etapasEli.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"])) && (etapasEli.IdEtapaAnterior == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]))))
                    {
                        MessageBox.Show("Esta Intentando Eliminar la Etapa de EVALUACION II. Esta etapa proviene de un recurso de apelación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (cantApelaciones > 0 && ((etapasEli.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])) && (etapasEli.IdEtapaAnterior == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]))))
                    {
                        MessageBox.Show("Esta Intentando Eliminar la Etapa de IMPRESIÓN II. Esta etapa proviene de un recurso de apelación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                #endregion

                #region APELACION
                // The appeal stage itself cannot be deleted for CAM_CALMIG, REG_MIGRA_EX and
                // PRO_RES; other types skip this rule.
                if ((Convert.ToInt32(TipoTramiteIMN.CAM_CALMIG) == v_tramite.IdTipoTramite || Convert.ToInt32(TipoTramiteIMN.REG_MIGRA_EX) == v_tramite.IdTipoTramite || Convert.ToInt32(TipoTramiteIMN.PRO_RES) == v_tramite.IdTipoTramite) && etapasEli.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]))
                {
                    MessageBox.Show("Esta Intentando Eliminar la Etapa de APELACION. Esta etapa no se puede eliminar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion

                // These two messages are warnings only: there is no return, so the delete
                // continues, and the message repeats for each selected stage.
                if (Convert.ToInt32(TipoTramiteIMN.INS_RCE) == v_tramite.IdTipoTramite)
                {
                    if (etapaImpresionAprobada == true)
                        MessageBox.Show("El carné de extranjería ya fue impreso.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                if (Convert.ToInt32(TipoTramiteIMN.RP_PERMISO_COMPETENCIA_DESLEAL) == v_tramite.IdTipoTramite)
                {
                    if (etapaImpresionAprobada == true)
                        MessageBox.Show("La etapa de impresión ya fue aprobada.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }


                // For REG_MIGRA_EX, a finalized zonal-conformity stage is protected; an initiated
                // one passes this rule.
                if (Convert.ToInt32(TipoTramiteIMN.REG_MIGRA_EX) == v_tramite.IdTipoTramite && etapasEli.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"])
                    && etapasEli.Estado == "F")
                {
                    MessageBox.Show("En el trámite 'REGULARIZACIÓN DE EXTRANJEROS', en la Etapa de 'Conformidad Jefatura Zonal', No se puede Eliminar mientras la Etapa esté en estado FINALIZADO."
                        , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // The empty check comes after the rule loop, which simply does not run when nothing is
            // ticked.
            if (etapasEliminar.Count == 0)
            {
                MessageBox.Show("No se ha Seleccionado una Etapa para Eliminar. Verifique", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                gridEtapasTramite.Focus();
                return;
            }

            // Nothing reaches the server unless the user answers Yes; No leaves the grid as it is,
            // without reloading.
            if (MessageBox.Show("¿ Desea Eliminar la Etapa Seleccionada ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // All selected stages are sent in one call. The follow-up below runs only
                    // after this call returns; if it throws, control goes straight to the catch
                    // and the grid is not reloaded.
                    Globales.ServicioRemoto.EliminarEtapaTramiteInm(etapasEliminar);
                    // The follow-up work for stage 46 only happens when the procedure has an
                    // expediente revisor record.
                    int existeReRevisor = Globales.ServicioRemoto.ExisteExpedienteRevisor(v_tramite.NumeroTramite);
                    if (existeReRevisor > 0)
                    {
                        foreach (EtapaTramiteInm etapasEli in etapasEliminar)
                        {
                            // Each deleted stage is checked. With the last-row rule above, at most
                            // one row reaches this point.
                            if (etapasEli.IdEtapa == 46) //46 es sanear etapa
                            {
                                m_listarexpediente = new List<Expediente>();
                                m_listarexpediente = Globales.ServicioRemoto.expedientelistarnumeroestado(v_tramite.NumeroTramite);
                                // Only expedientes of types 55, 58 or 59 whose EstadoUnica is "I"
                                // or "F" get the revisor update; all others skip it.
                                if (m_listarexpediente[0].IdTipoTramite == 55 || m_listarexpediente[0].IdTipoTramite == 58 || m_listarexpediente[0].IdTipoTramite == 59)
                                {
                                    if (m_listarexpediente[0].EstadoUnica.ToString() == "I" || m_listarexpediente[0].EstadoUnica.ToString() == "F")//i.  Visa estado I o F
                                    {
                                        ExpedienteRevisor ExpedienteRevisor = new ExpedienteRevisor();

                                        // The revisor record is read before the new one is added.
                                        // Its NIdProgram is used below to decide whether the
                                        // programming entry must be deactivated.
                                        ExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(m_listarexpediente[0].NumeroTramite);

                                        // A second, fresh revisor object carries the request;
                                        // option 10 is what the delete path sends, while the
                                        // step-back path sends 9 for the same stage.
                                        ExpedienteRevisor expedienteRevisor = new ExpedienteRevisor();
                                        expedienteRevisor.sNumeroTramite = m_listarexpediente[0].NumeroTramite;
                                        expedienteRevisor.opcion = 10;
                                        int NumeroVerificacion = 0;

                                        // NumeroVerificacion is set by the service and then linked
                                        // into the subsanar request, so these two calls must stay
                                        // in this order.
                                        Globales.ServicioRemoto.ExpedienteAgregarRevisor(expedienteRevisor, out NumeroVerificacion);

                                        // Subsanar request with option 3, tied to the verification
                                        // number just returned.
                                        Torbeto.Sim.Entidad.SubSanarTramiteInm Subsanar = new Torbeto.Sim.Entidad.SubSanarTramiteInm();
                                        Subsanar.NIdverifExp = NumeroVerificacion;
                                        Subsanar.NOpcion = 3;
                                        Subsanar.SNumeroTramite = m_listarexpediente[0].NumeroTramite;
                                        int Respuesta;
                                        Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(Subsanar, out Respuesta);

                                        int existeEvaluacion = 0;
                                        // NIdProgram from the revisor read above is converted to
                                        // int. A programming entry that is already under
                                        // evaluation is left untouched.
                                        existeEvaluacion = Globales.ServicioRemoto.ProgramacionExisteEnEvaluacion(Convert.ToInt32(ExpedienteRevisor.NIdProgram));
                                        if (existeEvaluacion <= 0)//No Existe en Evaluación
                                        {
                                            //Actualizar la Tabla Programacion
                                            ProgramacionRev Programacion = new ProgramacionRev();
                                            int result = 0;
                                            // Deactivates the programming entry: option 3, Activo
                                            // false, stamped with the local current time.
                                            Programacion.NIdProgram = Convert.ToInt32(ExpedienteRevisor.NIdProgram);
                                            Programacion.NOpcion = 3;
                                            Programacion.Activo = false;
                                            Programacion.DFecProgram = System.DateTime.Now;
                                            Globales.ServicioRemoto.ProgramacionRev(Programacion, out result);
                                        }
                                    }

                                }
                                
                            }
                        }
                    }
                    // Reloads the grid from the server so the deleted stage disappears and the
                    // labels show the new last stage.
                    cargarEtapa();
                }
                catch (System.Exception ex)
                {
                    // Errors from the delete or the follow-up go to the shared error handler;
                    // earlier remote calls in this method are outside the try block.
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Steps back (reactivates) the ticked stages. It runs the same origin, agencia virtual,
        /// permission and dependency guards as delete, scans the grid for flags, applies per-stage
        /// rules, and after confirmation calls the activation service per stage, with extra work
        /// for stages 11 and 46. Unlike delete, several rows may be ticked.
        /// </summary>
        private void cmdRetroceder_Click(object sender, EventArgs e)
        {
            if (v_tramite == null)
                return;

            #region validacion para borrar etapas de los trámites (SW) de la WEB.
            // Same two-character "SW" prefix test as in delete, again limited to EXO_TAE.
            if (v_tramite.IdTipoTramite == (int)TipoTramiteIMN.EXO_TAE && v_tramite.NumeroTramite.Substring(0, 2) == "SW")
            {
                MessageBox.Show("NO se puede Retroceder etapas del trámite "+v_tramite.NumeroTramite+" porque es un trámite realizado vía WEB","Atención",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            #endregion
            #region Validacion borrar etapas de trámites de Permiso de Trabajo por Agencia Virtual
            // Same agencia virtual lookup as in delete, restricted to PER_TRAB by the condition
            // below.
            Torbeto.Sim.Entidad.Expediente expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteSimple(v_tramite.NumeroTramite);// Busco el número de duplicado para ver si existe
            List<Torbeto.Sim.Entidad.DetalleExpediente> lstDetExpediente = expediente != null ? Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(expediente.NumeroExpediente) : null; //Busco los tramites de los duplicados para saber Número de sesion.
            int idSesion = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_SESION_AG_VIRTUAL"));// Identificador de sesión para agencia virtual.

            if (lstDetExpediente != null && lstDetExpediente.Count > 0 && idSesion == lstDetExpediente[0].IdSesion &&
                v_tramite.IdTipoTramite == (int)TipoTramiteIMN.PER_TRAB)//válido únicamente para PT
            {
                MessageBox.Show("NO se pueden retroceder etapas de trámites de Permiso de Trabajo, realizados por Agencia Virtual", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion
            // Stepping back uses its own permission code, separate from the delete permission.
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REINICIAR_ETAPA_TRAMITE_INM", true, true))
                return;
            
            if (validadDependenciaTram() == false)
                return;


            // The flags below describe the whole procedure, not only the selected rows: each is
            // set if a matching finalized stage exists anywhere in the grid.
            List<EtapaTramiteInm> etapasRetroceder = new List<EtapaTramiteInm>();
            int etapasActivas = 0;
            bool firmaPorSED = false;
            bool conformidadDinm = false;
            bool conformidadSubDinm = false;
            bool etapaImpresionAprobada = false;
            // etapasActivas starts at 0 and only becomes 1 when a ticked association-beneficiary
            // stage is found. After that, each later finalized row adds 1.
            for (int j = 0; j < gridEtapasTramite.RowCount; j++)
            {
                DataGridViewRow row = gridEtapasTramite.Rows[j];
                EtapaTramiteInm etapa = (EtapaTramiteInm)row.DataBoundItem;
                // This test runs before the selection test on the same row, so the association row
                // itself is not counted twice. Example: ASOC (ticked), then C (F) gives 1 and then
                // 2.
                if (etapasActivas >= 1 && etapa.Estado == "F")
                    etapasActivas++;

                // These flags later block steps back that would leave a signed or conformed stage
                // behind while earlier stages are reopened.
                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"])
                    && etapa.Estado == "F")
                    firmaPorSED = true;

                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                    && etapa.Estado == "F")
                    conformidadDinm = true;

                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"])
                    && etapa.Estado == "F")
                    conformidadSubDinm = true;

                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                    && etapa.Estado == "F")
                    etapaImpresionAprobada = true;
                
                // Requires the 0/1 value set in gridEtapasTramite_RowsAdded; unlike delete, any
                // number of rows may be ticked.
                if (Int32.Parse(row.Cells["seleccionar"].Value.ToString()) == 1)
                {
                    // Marks that the association stage was selected, which switches on the
                    // counting of later finalized rows above.
                    if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                        etapasActivas++;

                    etapasRetroceder.Add((EtapaTramiteInm)row.DataBoundItem);
                }
            }

            // Unlike delete, the empty check runs before the rules.
            if (etapasRetroceder.Count == 0)
            {
                MessageBox.Show("No se han Seleccionado Etapas para Retroceder. Verifique", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                gridEtapasTramite.Focus();
                return;
            }

            // The first failing rule returns before any server call, so no selected stage is
            // reactivated.
            foreach (EtapaTramiteInm etapasRet in etapasRetroceder)
            {
                // These flags are recomputed for each stage and only exempt that stage from the
                // broader rules below.
                bool etapaConformidadDINM = false;
                bool etapaPago_RD = false;
                bool etapaEntregaCE = false;
                #region ETAPA INICIADA
                // Only finalized stages can be stepped back; a stage in state "I" is rejected.
                if (etapasRet.Estado == "I")
                {
                    MessageBox.Show("La etapa seleccionada se encuentra en estado INICIADO. La etapa no se puede retroceder.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
                #region ETAPA MESA DE PARTES
                if (etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]))
                {
                    MessageBox.Show("Esta Intentando Retroceder la Etapa de Recepcion de Mesa de Partes. Esta etapa no se puede retroceder.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
                #region ETAPA RECEPCIÓN DINM
                if (etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
                {         
                    MessageBox.Show("Esta Intentando Retroceder la Etapa de RECEPCIÓN DINM. Esta etapa no se puede retroceder.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion


                // Blocked when the association stage is ticked and at least one finalized stage
                // follows it. Example: counts of 2 or more mean a later finalized row exists.
                if (etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapasActivas > 1)
                {
                    MessageBox.Show("Esta Intentando Retroceder la Etapa de ASOCIACION BENEFICIARIO \nexistiendo etapas posteriores registradas.VERIFICAR.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #region RECONSIDERACION
                // Reconsideration and appeal stages cannot be stepped back for any procedure type;
                // delete only blocks them for some types.
                if (etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]))
                {
                    MessageBox.Show("Esta Intentando Retroceder la Etapa de RECONSIDERACION \nno se puede realizar esta acción.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
                #region APELACION
                if (etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]))
                {
                    MessageBox.Show("Esta Intentando Retroceder la Etapa de APELACION \nno se puede realizar esta acción.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion

                // The card-delivery stage is exempt from the signature rule below.
                if (etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                    etapaEntregaCE = true;

                #region ETAPA FIRMA SELLO DIRECTOR INMIGRACION
                // Once the signature stage is finalized, the only stages that may be stepped back
                // are the signature stage itself and the card-delivery stage.
                if (firmaPorSED == true
                    && etapasRet.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"])
                    && etapaEntregaCE == false)
                {
                    MessageBox.Show("La Etapa de FIRMA SELLO DIR. INMIGRACION se encuentra aprobada.\nNo se puede retroceder mientras esta etapa esté en estado FINALIZADO."
                        , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion

                // The payment/date RD stage is exempt from both conformity rules below.
                if (etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
                    etapaPago_RD = true;

                #region ETAPA CONFORMIDAD DINM			
                // With DINM conformity finalized, only that conformity stage or the RD payment
                // stage may be stepped back.
                if (conformidadDinm == true
                    && etapasRet.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                    && etapaPago_RD == false)
                {                    
                    MessageBox.Show("La Etapa de CONFORMIDAD DIREC.INMGRACION se encuentra aprobada.\nNo se puede retroceder mientras esta etapa esté en estado FINALIZADO."
                        , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
                // Stepping back the DINM conformity stage itself is then allowed past the sub-DINM
                // rule.
                if (conformidadDinm == true
                    && etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]))
                    etapaConformidadDINM = true;
                #region ETAPA CONFORMIDAD SUB DINM       
                // With sub-DINM conformity finalized, the allowed stages are the sub-DINM stage,
                // the DINM conformity stage (when DINM conformity is also finalized), card
                // delivery and RD payment.
                if (conformidadSubDinm == true
                    && etapasRet.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"])
                    && etapaConformidadDINM == false
                    && etapasRet.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"])
                    && etapaPago_RD == false)
                {
                    MessageBox.Show("La Etapa de CONFORMIDAD SUB-DIREC.INMGRACION se encuentra aprobada.\nNo se puede retroceder mientras esta etapa esté en estado FINALIZADO."
                        , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }               
                #endregion

                // Warnings only, as in delete: they do not stop the step back and repeat for each
                // selected stage.
                if (Convert.ToInt32(TipoTramiteIMN.INS_RCE) == v_tramite.IdTipoTramite)
                {
                    if (etapaImpresionAprobada == true)
                        MessageBox.Show("El carné de extranjería ya fue impreso.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                if (Convert.ToInt32(TipoTramiteIMN.RP_PERMISO_COMPETENCIA_DESLEAL) == v_tramite.IdTipoTramite)
                {
                    if (etapaImpresionAprobada == true)
                        MessageBox.Show("La etapa de impresión ya fue aprobada.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Same REG_MIGRA_EX zonal-conformity protection as in delete.
                if (Convert.ToInt32(TipoTramiteIMN.REG_MIGRA_EX) == v_tramite.IdTipoTramite && etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"])
                    && etapasRet.Estado == "F")
                {
                    MessageBox.Show("En el trámite 'REGULARIZACIÓN DE EXTRANJEROS', en la Etapa de 'Conformidad Jefatura Zonal', No se puede Retroceder mientras la Etapa esté en estado FINALIZADO."
                        , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }


            // Everything below runs only after confirmation; any exception stops the loop, so
            // stages already reactivated stay reactivated and the grid is not reloaded.
            if (MessageBox.Show("¿ Desea Retroceder las Etapas Seleccionadas ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Each selected stage is reactivated with its own service call, in grid order.
                    foreach (EtapaTramiteInm etapasRet in etapasRetroceder)
                    {
                        // The appeal count is queried again for every stage.
                        int cantApelaciones = Globales.ServicioRemoto.Existe_PorNroTramite_Apelacion(v_tramite.NumeroTramite);
                        // With no appeal, an evaluation stage reached from the appeal stage still
                        // uses the appeal variant; every other stage uses the plain activation.
                        // With any appeal, every stage uses the appeal variant.
                        if (cantApelaciones <= 0)//No Existe Trámite de Apelación
                        {
                            if (etapasRet.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"])
                              && etapasRet.IdEtapaAnterior == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]))
                            {
                                Globales.ServicioRemoto.ActivarEtapaTramiteInm_Apelacion(v_tramite.NumeroTramite, etapasRet.IdEtapa);
                            }
                            else
                            {
                                Globales.ServicioRemoto.ActivarEtapaTramiteInm(v_tramite.NumeroTramite, etapasRet.IdEtapa);
                            }
                        }
                        else
                        {
                            Globales.ServicioRemoto.ActivarEtapaTramiteInm_Apelacion(v_tramite.NumeroTramite, etapasRet.IdEtapa);
                        }

                        // Stage 11 updates the expediente's single-state through
                        // expedientemodificarestadounica when that state is "I" or "F".
                        if (etapasRet.IdEtapa == 11)
                        {
                            m_listarexpediente = new List<Expediente>();
                            m_listarexpediente = Globales.ServicioRemoto.expedientelistarnumeroestado(v_tramite.NumeroTramite);
                            if (m_listarexpediente[0].EstadoUnica.ToString() == "I" || m_listarexpediente[0].EstadoUnica.ToString() == "F")//i.  Visa estado I o F
                            {
                                snumeroexpediente = m_listarexpediente[0].NumeroExpediente.ToString();
                                snumerotramite = m_listarexpediente[0].NumeroTramite.ToString();
                                Globales.ServicioRemoto.expedientemodificarestadounica(snumeroexpediente, snumerotramite);
                            }
                        }
                        else if (etapasRet.IdEtapa == 46)//46 es sanear etapa
                        {
                            // For stage 46 the revisor work happens only when an expediente
                            // revisor exists. It mirrors the delete path but sends option 9 and
                            // leaves the programming entry alone.
                            int existeReRevisor = Globales.ServicioRemoto.ExisteExpedienteRevisor(v_tramite.NumeroTramite);
                            if (existeReRevisor > 0)
                            {
                                m_listarexpediente = new List<Expediente>();
                                m_listarexpediente = Globales.ServicioRemoto.expedientelistarnumeroestado(v_tramite.NumeroTramite);
                                if (m_listarexpediente[0].IdTipoTramite == 55 || m_listarexpediente[0].IdTipoTramite == 58 || m_listarexpediente[0].IdTipoTramite == 59)
                                {
                                    if (m_listarexpediente[0].EstadoUnica.ToString() == "I" || m_listarexpediente[0].EstadoUnica.ToString() == "F")//i.  Visa estado I o F
                                    {
                                        ExpedienteRevisor expedienteRevisor = new ExpedienteRevisor();
                                        expedienteRevisor.sNumeroTramite = m_listarexpediente[0].NumeroTramite;
                                        expedienteRevisor.opcion = 9;
                                        int NumeroVerificacion = 0;

                                        // The verification number returned here feeds the subsanar
                                        // request, so this call must come first.
                                        Globales.ServicioRemoto.ExpedienteAgregarRevisor(expedienteRevisor, out NumeroVerificacion);

                                        Torbeto.Sim.Entidad.SubSanarTramiteInm Subsanar = new Torbeto.Sim.Entidad.SubSanarTramiteInm();
                                        Subsanar.NIdverifExp = NumeroVerificacion;
                                        Subsanar.NOpcion = 3;
                                        Subsanar.SNumeroTramite = m_listarexpediente[0].NumeroTramite;
                                        int Respuesta;
                                        Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(Subsanar, out Respuesta);
                                    }

                                }
                               
                            }
                        }

                    }
                    // Reloads the grid so the reactivated stages and the new last stage are shown.
                    cargarEtapa();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }
        /// <summary>
        /// The Aceptar button. With the redo box ticked and a state other than "P", it returns the
        /// procedure to pending; otherwise it only offers to save the observation. Both branches
        /// end by reloading through MostrarDatos.
        /// </summary>
        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            try
            {
                if (v_tramite == null)
                    return;

                // When the box is ticked but the procedure is already pending, control falls
                // through to the observation-only branch.
                if (chkActivado.Checked == true && v_tramite.EstadoActual != "P")
                {
                    // Same permission code as chkActivado_Click, checked again here.
                    if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_ESTADO_TRAMITE_INM", true, true))
                        return;
                    
                    
                    if (validadDependenciaTram() == false)
                        return;

                    if(System.Windows.Forms.MessageBox.Show("¿ Desea cambiar a estado PENDIENTE el Trámite el Seleccionado ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        #region validacion de fechas PARA NOTIFICCIÓN CCM  
                        // CAM_CALMIG only: reactivation is refused once the procedure date is on
                        // or after the notification cutoff or the mailbox-send cutoff of its
                        // dependency, unless the state is "P" or "R".
                        if (v_tramite.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                        {
                            // Several dependency codes share one parameter key. Example: "MCC"
                            // becomes "15", so the key read is FECH_FIN_EVALUA_CCM_15. Codes not
                            // listed pass through unchanged.
                            string idDependencia = v_tramite.IdDependencia.Trim();
                            #region validacion notif. cccm
                            switch (idDependencia)
                            {
                                case "112": idDependencia = "112"; break;
                                case "26": idDependencia = "112"; break;
                                case "27": idDependencia = "112"; break;
                                case "15": idDependencia = "15"; break;
                                case "MCC": idDependencia = "15"; break;
                                case "62": idDependencia = "62"; break;
                                case "ILO": idDependencia = "62"; break;
                                case "40": idDependencia = "40"; break;
                                case "MCH": idDependencia = "40"; break;
                                case "20": idDependencia = "20"; break;
                                case "MCT": idDependencia = "20"; break;
                            }
                            // The raw string is kept so that a missing parameter does not block.
                            // Convert.ToDateTime on a null string gives DateTime.MinValue, which
                            // every date is greater than or equal to.
                            string ultimaFechaEvaluacion = "";
                            ultimaFechaEvaluacion = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + idDependencia);
                            DateTime fechaFin_EvaluacionCCM = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + idDependencia));
                            // Comparison uses the date part of the cutoff. Example: a cutoff of
                            // 10:00 on some day blocks procedures from midnight of that day
                            // onward.
                            if (v_tramite.FechaHora >= fechaFin_EvaluacionCCM.Date &&
                                ultimaFechaEvaluacion != null && v_tramite.EstadoActual != "P" && v_tramite.EstadoActual != "R")
                            {
                                MessageBox.Show("NO se puede reactivar el trámite " + v_tramite.NumeroTramite + " de Cambio de Calidad Migratoria, porque ya se ha Notificado."
                                        , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            #endregion

                            #region validacion envio doc. buzón
                            // This check uses the unmapped IdDependencia and is enabled only when
                            // its flag parameter is exactly "1".
                            string depEnviaDocBuzon = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + v_tramite.IdDependencia.Trim());
                            DateTime fechaHoraEnviaDocBuzon = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + v_tramite.IdDependencia.Trim()));
                            if (depEnviaDocBuzon == "1" && v_tramite.FechaHora >= fechaHoraEnviaDocBuzon.Date &&
                                v_tramite.EstadoActual != "P" && v_tramite.EstadoActual != "R")
                            {
                                MessageBox.Show("NO se puede reactivar el trámite " + v_tramite.NumeroTramite + " de Cambio de Calidad Migratoria, porque ya se ha enviado Documentos al buzón Electrónico."
                                    , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            #endregion
                        } 
                        #endregion
                        #region validacion de fechas PARA ESTADO APROBADO
                        // Approved procedures run the per-type checks in validaRehacerTram; false,
                        // from a hard block or a No answer, ends the click.
                        if (v_tramite.EstadoActual == "A" && !validaRehacerTram())
                        {
                            return;
                        }
                        #endregion
                        #region validacion pagos estado Anulado o no presentado 
                        // Cancelled ("R") or not-presented ("N") procedures need either a payment
                        // exemption record or at least one registered payment before they can be
                        // reactivated.
                        if (v_tramite.EstadoActual == "R" ||
                            v_tramite.EstadoActual == "N")
                        {
                            ExoPagTramVulner exoneracion = new ExoPagTramVulner();
                            exoneracion = Globales.ServicioRemoto.LeerExoDerPagTram(v_tramite.NumeroTramite);
                            if (exoneracion == null)
                            {
                                List<Pagos> lstPagos = Globales.ServicioRemoto.PagosBuscarPorTramite(v_tramite.NumeroTramite);
                                if (lstPagos.Count == 0)
                                {
                                    MessageBox.Show("NO se puede Reactivar el trámite " + v_tramite.NumeroTramite + " porque NO tiene sus pagos registrados y está Anulado ó está como 'No Presentada'"
                                        , "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        #endregion
                        #region actualizar estado trámite y etapas
                        // For the three work-permit renewal/substitution types, only the last grid
                        // row decides the update; other types are set to pending directly.
                        if (v_tramite.IdTipoTramite == (int)TipoTramiteIMN.RP_RENOVACION_TRABAJO_CON_CUOTA ||
                            v_tramite.IdTipoTramite == (int)TipoTramiteIMN.RP_RENOVACION_TRABAJO_SIN_CUOTA ||
                            v_tramite.IdTipoTramite == (int)TipoTramiteIMN.RP_SUSTITUCION_TRABAJO)
                        {
                            List<Torbeto.Sim.Entidad.EtapaTramiteInm> etapasEliminar = new List<EtapaTramiteInm>();
                            int etapasActivas = 0;
                            // tamañoEtapa equals etapasActivas only on the last iteration, so only
                            // the last row is examined. With an empty grid the loop body never
                            // runs and the state is not changed.
                            int tamañoEtapa = gridEtapasTramite.RowCount;
                            for (int i = 0; i < gridEtapasTramite.RowCount; i++)
                            {
                                etapasActivas++;
                                DataGridViewRow row = gridEtapasTramite.Rows[i];
                                EtapaTramiteInm etapa = (EtapaTramiteInm)row.DataBoundItem;
                                if (tamañoEtapa == etapasActivas)
                                {
                                    // When the last stage is an active archive stage in state F or
                                    // I, the procedure goes to pending and that archive stage is
                                    // deleted.
                                    if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"]))
                                    {
                                        if (etapa.Estado == "F" || etapa.Estado == "I")
                                        {
                                            if (etapa.Activo == true)
                                            {
                                                etapasEliminar.Add((EtapaTramiteInm)row.DataBoundItem);
                                                Globales.ServicioRemoto.TramiteInmActualizarEstadoActual(v_tramite.NumeroTramite, "P", v_tramite.IdTipoTramite);
                                                Globales.ServicioRemoto.EliminarEtapaTramiteInm(etapasEliminar);
                                                MessageBox.Show("El Trámite está en estado 'PENDIENTE' y la Etapa 'Archivado' está desactivada.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // After the archive case, continue skips the plain
                                                // pending update, so the state update is not sent
                                                // twice.
                                                continue;
                                            }
                                        }
                                    }
                                    // The last stage was not an active archive stage, so only the
                                    // state changes.
                                    Globales.ServicioRemoto.TramiteInmActualizarEstadoActual(v_tramite.NumeroTramite, "P", v_tramite.IdTipoTramite);
                                }
                            }
                        }
                        else
                        {
                            Globales.ServicioRemoto.TramiteInmActualizarEstadoActual(v_tramite.NumeroTramite, "P", v_tramite.IdTipoTramite);
                        }
                        #endregion
                        // Empty observation text is not sent, so an existing observation cannot be
                        // cleared from this form.
                        if (ctlobservacion.Text != "")
                        {
                            Globales.ServicioRemoto.TramiteActualizarObservacionesAdmEtapas(v_tramite.NumeroTramite, ctlobservacion.Text.Trim());
                        }
                        // Hiding the box stops a second reactivation until estado shows it again
                        // for a closed state.
                        chkActivado.Visible = false;
                    }
                }
                else
                {
                    // Observation-only branch: a No answer saves nothing, but the form still
                    // reloads below.
                    if (System.Windows.Forms.MessageBox.Show("¿ Desea registrar observaciones del trámite Seleccionado?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (ctlobservacion.Text != "")
                        {
                            Globales.ServicioRemoto.TramiteActualizarObservacionesAdmEtapas(v_tramite.NumeroTramite, ctlobservacion.Text.Trim());
                        }
                    }
                }
               
                
                // Reloading runs estado again, which resets the control states for the new
                // procedure state.
                MostrarDatos(v_tramite.NumeroTramite);
                // These run after the reload, so delete and step back end up enabled even when
                // estado had just disabled them for a closed state.
                cmdEliminar.Enabled = true;
                cmdRetroceder.Enabled = true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel, which closes a form shown modally; this
        /// handler closes it in either case.
        /// </summary>
        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the procedure whose number is in the box. The form load and the search button also
        /// call this handler directly with a fresh CancelEventArgs.
        /// </summary>
        private void ctlTramite_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Any non-blank text triggers a load. Text exactly MaxLength (11) characters long
                // also passes the first test, even if it is all spaces.
                if ((ctlTramite.Text.Length == ctlTramite.MaxLength) || (ctlTramite.Text.Trim() != ""))
                {
                    MostrarDatos(ctlTramite.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Toggles the redo mode. When ticked it enables the editable controls; in both cases it
        /// disables delete and step back, so stages cannot be changed while a reactivation is
        /// pending.
        /// </summary>
        private void chkActivado_Click(object sender, EventArgs e)
        {
            // By the time Click fires, the box has already toggled, so seleccion holds the new
            // value.
            bool seleccion = chkActivado.Checked;

            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_ESTADO_TRAMITE_INM", true, true))
            {
                // Restores the value from before the click when the permission is missing.
                chkActivado.Checked = !seleccion;
                return;
            }

            if (chkActivado.Checked == true)
            {
                activarControles(true);
            }
            // activarControles(true) has just enabled these two buttons; this turns them off
            // again.
            cmdEliminar.Enabled = false;
            cmdRetroceder.Enabled = false;

            // Unticking disables every editable control and the accept button, until a reload
            // through estado enables them again.
            if (chkActivado.Checked == false)
            {
                activarControles(false);
                return;
            }
            
        }

        /// <summary>
        /// The seleccionar column has no DataPropertyName, so its cells start with no value.
        /// Setting 0 here lets the delete and step-back scans parse every row; an empty cell would
        /// throw there.
        /// </summary>
        private void gridEtapasTramite_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = gridEtapasTramite.Rows[e.RowIndex + i];
                // Runs for every row the binding adds, including after each cargarEtapa rebind, so
                // ticks never survive a reload.
                row.Cells["seleccionar"].Value = 0;
            }
        }

        #region FUNCIONES

        /// <summary>
        /// Central loader: reads the procedure, fills the labels, applies the state-dependent
        /// control setup and binds the stages. An unknown number leaves v_tramite null and the
        /// previous labels and grid unchanged.
        /// </summary>
        private void MostrarDatos(string numero)
        {
            try
            {
                // v_tramite is replaced before the null test, so after a failed lookup the action
                // handlers see null and do nothing.
                v_tramite = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                if (v_tramite != null)
                {
                    ctlNumTramite.Text = v_tramite.NumeroTramite;
                    // estado also switches controls on or off, so calling it here is what applies
                    // the rules for the procedure's state.
                    ctlEstadoTramite.Text = estado(v_tramite.EstadoActual);
                    ctlDescripcion.Text = Globales.TipoTramiteMaestro[v_tramite.IdTipoTramite].Descripcion;
                    ctlobservacion.Text = v_tramite.Observaciones;
                    // Called only when the procedure exists, because cargarEtapa reads
                    // v_tramite.NumeroTramite.
                    cargarEtapa();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Turns a state code into display text and, as a side effect, sets the control states:
        /// pending enables editing, while the six closed states show the redo box and disable
        /// editing.
        /// </summary>
        private string estado(string e)
        {
            switch (e)
            {
                // Pending does not hide chkActivado; it is hidden after a successful reactivation
                // in cmdGrabar_Click.
                case "P":
                    this.activarControles(true);
                    return "Pendiente";

                case "D":
                    this.chkActivado.Visible = true;
                    this.activarControles(false);
                    return "Denegado";
                case "A":
                    this.chkActivado.Visible = true;
                    this.activarControles(false);
                    return "Aprobado";
                case "E":
                    this.chkActivado.Visible = true; this.activarControles(false);
                    return "Desistido";
                case "R":
                    this.chkActivado.Visible = true; this.activarControles(false);
                    return "Anulado";
                case "B":
                    this.chkActivado.Visible = true; this.activarControles(false);
                    return "Abandono";
                case "N":
                    this.chkActivado.Visible = true; this.activarControles(false);
                    return "No Presentada";
                // An unrecognised code shows an empty label and leaves every control as it was.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Rebinds the grid from the server and refreshes the current-stage labels from the last
        /// row.
        /// </summary>
        private void cargarEtapa()
        {
            try
            {
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(v_tramite.NumeroTramite);
                // Setting DataSource triggers the RowsAdded handler, which resets the selection
                // column to 0 for the new rows.
                EtapasBindingSource.DataSource = m_listaEtapaTramite;

                if (m_listaEtapaTramite.Count != 0)
                {
                    // The last grid row is taken as the current stage, so the grid is assumed to
                    // show stages in the service's order.
                    etapaActual = (EtapaTramiteInm)gridEtapasTramite.Rows[gridEtapasTramite.Rows.Count - 1].DataBoundItem;
                    ctlEtapa.Text = etapaActual.NombreEtapa;
                    // Any state other than "I" is shown as FINALIZADO.
                    ctlEstadoEtapa.Text = etapaActual.Estado == "I" ? "INICIADO" : "FINALIZADO";
                    // Initiated stages show their start time; others show their end time.
                    ctlFechaEtapa.Text = etapaActual.Estado == "I" ? etapaActual.FechaHoraInicio.ToString() : etapaActual.FechaHoraFin.ToString();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Enables or disables the number box, the text fields, the two stage buttons and the
        /// accept button together; callers re-enable or disable the stage buttons afterwards where
        /// needed.
        /// </summary>
        private void activarControles(bool estado)
        {
            ctlTramite.Enabled = estado;
            ctlDescripcion.Enabled = estado;
            ctlEtapa.Enabled = estado;
            ctlobservacion.Enabled = estado;
            cmdEliminar.Enabled = estado;
            cmdRetroceder.Enabled = estado;
            cmdGrabar.Enabled = estado;
        }

        /// <summary>
        /// Per-type checks before an approved procedure returns to pending. result starts true, and
        /// each matching block sets it from a hard block (false) or the user's Yes/No answer; a
        /// later matching block would overwrite an earlier one.
        /// </summary>
        private bool validaRehacerTram()
        {
            DialogResult confirmacion;
            // Types without a block here keep true, so they can be reactivated without extra
            // questions.
            bool result = true;
            #region Prorroga
            // PRO_RES with a recorded extension is a hard block; the user is not asked.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PRO_RES))
            {
                Prorroga prorroga = Globales.ServicioRemoto.ProrrogaLeer(v_tramite.NumeroTramite, false);
                if (prorroga != null)
                { 
                    MessageBox.Show("El trámite " + prorroga.NumeroTramite + " ya registró la prorroga con fecha " + prorroga.FechaVencimiento.ToShortDateString()
                                    + " en el C.E. de la persona.\nNo es posible cambiar el trámite a estado pendiente."
                                    , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    result = false;
                }
            } 
            #endregion
            #region ProrrogaAutorizacion
            // PRO_PERM with a recorded extension only asks; Yes allows the change.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PRO_PERM))
            {
                Prorroga prorroga = Globales.ServicioRemoto.ProrrogaLeer(v_tramite.NumeroTramite, false);
                if (prorroga != null)
                {
                    confirmacion=MessageBox.Show("El trámite " + prorroga.NumeroTramite + " ya registró la prórroga de permanencia hasta el " + prorroga.FechaVencimiento.ToShortDateString()
                                    + ".\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                                    , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    // Answers are kept in result instead of returning at once, so any later
                    // matching block can still change them.
                    if (confirmacion == DialogResult.Yes)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    
                }
            }
            #endregion
            #region CarnetExtranjeria
            // INS_RCE: asks when a foreign-resident card is linked to the procedure.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.INS_RCE))
            {
                CarnetExtranjeria carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(v_tramite.NumeroTramite);
                if (carnetExt != null)
                {
                    confirmacion=MessageBox.Show("El trámite " + carnetExt.NumeroTramite + " se encuentra asociado al número de carné " + carnetExt.NumeroCarnet +
                                    ".\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                                    , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
            } 
            #endregion

            #region Tasa Anual para Permisos
            // PAGO_TAE and EXO_TAE ask when any annual payment row exists; the message shows the
            // year of the first row.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PAGO_TAE))
            {
                List<PagoTasaAnual> listadoPagoConResultado = Globales.ServicioRemoto.PagoTasaAnualListarPorNroTramite(v_tramite.NumeroTramite);
                if (listadoPagoConResultado.Count > 0)
                {
                    confirmacion = MessageBox.Show("El expediente " + v_tramite.NumeroTramite + " ya registró el pago TAE correspondiente al año " + listadoPagoConResultado[0].AnoPago.ToString() + ".\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                                    , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
                else
                {
                    // No payment rows means nothing to undo, so the change is allowed.
                    result = true;
                }
            }
            #endregion
            
            #region Exoneración Laboral
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.EXO_TAE))
            {
                List<PagoTasaAnual> listadoPagoConResultado = Globales.ServicioRemoto.PagoTasaAnualListarPorNroTramite(v_tramite.NumeroTramite);
                if (listadoPagoConResultado.Count > 0)
                {
                    confirmacion = MessageBox.Show("El expediente " + v_tramite.NumeroTramite + " ya registró la exoneración correspondiente al año " + listadoPagoConResultado[0].AnoPago.ToString() + ".\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                                    , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
                else
                {
                    result = true;
                }
            }
            #endregion

            #region PermisoViaje
            // The three permit blocks read the same Permiso record and differ only in the wording
            // of the question.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PERVIAJE))
            {
                Permiso permiso = Globales.ServicioRemoto.PermisoLeer(v_tramite.NumeroTramite, false);
                if (permiso != null)
                {
                    confirmacion = MessageBox.Show("El expediente " + v_tramite.NumeroTramite + " ya registró PERMISO DE VIAJE hasta el " + permiso.FechaFinPermiso.ToShortDateString() + ".\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                                    , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
                else
                {
                    result = true;
                }
            }
            #endregion
            #region PermisoTrabajo
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PER_TRAB))
            {
                Permiso permiso = Globales.ServicioRemoto.PermisoLeer(v_tramite.NumeroTramite, false);
                if (permiso != null)
                { 
                    confirmacion = MessageBox.Show("El expediente " + v_tramite.NumeroTramite + " ya registró PERMISO DE TRABAJO hasta el " + permiso.FechaFinPermiso.ToShortDateString() + ".\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                                  , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
                else
                {
                    result = true;
                }
            }
            #endregion

            #region PermisoFirmaContratoTrabajo
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PERFIRCON))
            {
                Permiso permiso = Globales.ServicioRemoto.PermisoLeer(v_tramite.NumeroTramite, false);
                if (permiso != null)
                {
                    confirmacion = MessageBox.Show("El expediente " + v_tramite.NumeroTramite + " ya registró PERMISO PARA FIRMAR CONTRATOS hasta el " + permiso.FechaFinPermiso.ToShortDateString() + ".\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                                    , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
                else
                {
                    result = true;
                }
            } 
            #endregion

            #region CambioCalidadMigratoria Refugiado
            // Both migratory-status blocks look up the requested status in
            // CalidadMigratoriaMaestro by IdCalSolicitada to show its description and acronym.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.CAM_CALMIG))
            {
                CambioCalMig cccm = Globales.ServicioRemoto.CambioCalMigLeer(v_tramite.NumeroTramite, false);
                if (cccm != null)
                {
                    confirmacion = MessageBox.Show("La persona ya registró el cambio de calidad migratoria a " + Globales.CalidadMigratoriaMaestro[cccm.IdCalSolicitada].Descripcion.Trim() + " (" + Globales.CalidadMigratoriaMaestro[cccm.IdCalSolicitada].Sigla + ").\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                        , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
                else
                {
                    result = true;
                }
            } 
            #endregion

            #region CambioCalidadMigratoria Regularizacion de Extranjeros
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.REG_MIGRA_EX))
            {
                CambioCalMig cccm = Globales.ServicioRemoto.CambioCalMigLeer(v_tramite.NumeroTramite, false);
                if (cccm != null)
                {
                    confirmacion = MessageBox.Show("La persona ya registró el cambio de calidad migratoria a " + Globales.CalidadMigratoriaMaestro[cccm.IdCalSolicitada].Descripcion.Trim() + " (" + Globales.CalidadMigratoriaMaestro[cccm.IdCalSolicitada].Sigla + ").\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                        , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
                else
                {
                    result = true;
                }
            } 
            #endregion

            #region Visa
            // Visa requests ask when a visa record exists, again naming the requested status from
            // the master table.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.SOL_VISA))
            {
                Visa visa = Globales.ServicioRemoto.VisaLeer(v_tramite.NumeroTramite, false);
                if (visa != null)
                {
                    confirmacion = MessageBox.Show("La persona ya registró Visa como " + Globales.CalidadMigratoriaMaestro[visa.IdCalSolicitada].Descripcion.Trim() + " (" + Globales.CalidadMigratoriaMaestro[visa.IdCalSolicitada].Sigla + ").\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                        , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;

                }
                else
                {
                    result = true;
                }
            } 
            #endregion


            #region Solicitud Pasaporte
            // For passports, the question appears only when the procedure is approved and has a
            // non-blank output document number.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PS_PASAPORTE))
            {
                string nroPasaporte = v_tramite.NroDocSalida;
                // This method is only called for approved procedures, so the EstadoActual test
                // always holds from that caller.
                if (v_tramite.EstadoActual == "A" && nroPasaporte != null && nroPasaporte.Trim() != string.Empty)
                {
                    confirmacion = MessageBox.Show("A la persona se registró con este trámite el pasaporte " + nroPasaporte.ToString() + ".\n¿ DESEA CAMBIAR A ESTADO PENDIENTE EL TRÁMITE ?"
                        , "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                        result = true;
                    else
                        result = false;
                }
                else
                {
                    result = true;
                }
            }
            #endregion

            #region otros
            // CAN_RESSALDEF is always refused, whatever was decided above.
            if (v_tramite.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.CAN_RESSALDEF))
            {
                MessageBox.Show("El trámite " + v_tramite.NumeroTramite + " canceló los trámites pendientes y C.E. de la persona.\nNo es posible cambiar el trámite a estado pendiente."
                    , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                result = false;
            }
            #endregion

            // True lets cmdGrabar_Click continue with the pending update; false ends it without
            // changes.
            return result;
        }

        /// <summary>
        /// Returns true when the user may act on this procedure: either they hold the sede-wide
        /// permission, or the procedure's prefix matches the configured dependency's
        /// PrefijoTramite. Otherwise it shows a message and returns false.
        /// </summary>
        private bool validadDependenciaTram()
        {
            string NumeroTra = "";
            string Prefijo = "";
            bool ret = false;

            // With v_tramite null the prefix stays empty. The callers return before calling this
            // method in that case.
            if (v_tramite != null)
            {
                NumeroTra = v_tramite.NumeroTramite;
                // Length + 2 - Length is always 2, so the prefix is the first two characters.
                // Example: "AB12345" gives "AB".
                Prefijo = NumeroTra.Substring(0, NumeroTra.Trim().Length + 2 - NumeroTra.Trim().Length);
            }
            // The sede-wide permission skips the prefix comparison entirely; the false, true
            // arguments are passed as given.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ADMINISTRAR_ETAPAS_SEDES", false, true))
                return true;

            // PrefijoTramite is trimmed before comparing, while the two-character prefix is
            // compared as it was taken.
            if (Prefijo != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].PrefijoTramite.Trim())
            {
                MessageBox.Show("El expediente no fue generado en la dependencia actual. No es posible realizar la operación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
                if (Prefijo == Globales.DependenciaMaestro[Globales.DependenciaConfigurada].PrefijoTramite.Trim())
                {
                    // Only reached on a match; the final return below keeps the compiler satisfied
                    // and returns the same false default.
                    ret = true;
                    return ret;
                }
            return ret;
        }
        #endregion

        #endregion

        #endregion

    }
}
