/*
 * Lets an operator see and add the users who act as reviewers for the dependency configured in
 * Globales.DependenciaConfigurada. On load the form matches that dependency against a fixed table
 * of codes to set the fields j and k, loads procedure types and fills the reviewer grid through
 * ListarRevisores. It also refreshes the active list, shows the server date and hides or disables
 * controls the current user has no permission for. Adding a reviewer picks a user from a small
 * list dialog, asks the remote service whether that user is already a reviewer, registers them as
 * active and reloads both lists with the same j and k. Every data call goes through
 * Globales.ServicioRemoto, and the load handler must set j and k before any refresh for the grid
 * to show the combined lists.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Seguridad;
using System.Collections.Generic;
using DV1Generator;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmAsignarUsuariosRevisores:System.Windows.Forms.Form
    {
        int _nIdProgram;
        int _nIdExpRev;
        int _numeroChekeados;
        bool _bBotonGrillaClic;
        int CONTADOR;
        /// <summary>
        /// Dependency flags set once in the load handler and passed to every reviewer refresh. k
        /// becomes 1 when the configured dependency appears in the load handler's code table, and j
        /// becomes 1 when it is one of 112, 15, 62, 40 or 20. Both start at 0 as int fields, so a
        /// dependency outside the table leaves both at 0.
        /// </summary>
        int j, k;
        private List<ExpedienteRevisor> m_ExpedientesRev = new List<ExpedienteRevisor>();
        private List<ExpedienteRevisor> m_ExpedientesRevBusqueda;
        ProgramacionRev ent_programRev = new ProgramacionRev();
        ProgramacionRevDet ent_programRevDet = new ProgramacionRevDet();
        List<ProgramacionRev> ent_programacionRev1 = new List<ProgramacionRev>();
        List<ProgramacionRevDet> ent_programacionRevDet = new List<ProgramacionRevDet>();
        Usuario ent_usuario2 = new Usuario();
        List<ExpedienteRevisor> list_expedienteRevisor;
        ExpedienteRevisor ent_Exp = new ExpedienteRevisor();
        List<UsuarioRevisor> ent_usuario = new List<UsuarioRevisor>();
        Usuario obj_usuario = new Usuario();
        /// <summary>
        /// Filled by FiltrarMaestros during load; the starting empty list is replaced there, not
        /// merged.
        /// </summary>
        List<TipoTramite> colTipoTramite = new List<TipoTramite>();


        /// <summary>
        /// Holds the list last bound to dgwrevisor. ListarRevisores replaces it with a new instance
        /// on every call rather than adding to it.
        /// </summary>
        List<UsuarioRevisor> list_revisor = new List<UsuarioRevisor>();
        private List<UsuarioRevisor> m_revisor = new List<UsuarioRevisor>();
        private List<UsuarioRevisor> m_revisorAll = new List<UsuarioRevisor>();

        /// <summary>
        /// Among these controls, the code here reads or updates dgwrevisor, lblnumreg, the three
        /// status radio buttons, chkSoloDependencia, lblfecha, rbtnAutomatico, rbtnManual and
        /// tabPage1.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgwrevisor;
        private System.Windows.Forms.TabPage tabpDistribuirUsuarios;
        private System.Windows.Forms.RadioButton rbtnInactivo;
        private System.Windows.Forms.RadioButton rbtnactivos;
        private System.Windows.Forms.RadioButton rbtnTodos;
        private System.Windows.Forms.Label lblnumreg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem btnAgregarRevisor;
        private System.Windows.Forms.ToolStripMenuItem btnBloquearRevisor;
        private System.Windows.Forms.BindingSource usuariosrevisores;
        private System.Windows.Forms.Button btnDestribuir;
        private System.Windows.Forms.Label lblnumexpe;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnBuscarFecha;
        private System.Windows.Forms.DateTimePicker dpFechaFinal;
        private System.Windows.Forms.DataGridView dgDetalleProgramRevDet;
        private System.Windows.Forms.Button btnBuscarFechaProgram;
        private System.Windows.Forms.DateTimePicker dpFecFinalProgram;
        private System.Windows.Forms.DateTimePicker dpFecInicialProgram;
        private System.Windows.Forms.BindingSource expedienteRevisor;
        private System.Windows.Forms.BindingSource programacionRev;
        private System.Windows.Forms.BindingSource programacionRevDet;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroDiasDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridView dgProgramacionRev;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblTotalDetalle;
        private System.Windows.Forms.Label lblTotalProgramacion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox ckusuarios;
        private System.Windows.Forms.Label lblnumreg2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chkSelecAllusuario;
        private System.Windows.Forms.Label Total;
        private System.Windows.Forms.DataGridView dgwTramitesAsignados;
        private System.Windows.Forms.Label lblTotalExpRevisor;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdRevisorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nidUsuarioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFecAutorizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bestadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn opcionDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.DateTimePicker dpFechaInicial;
        private System.Windows.Forms.Panel pnRevSelecc;
        private System.Windows.Forms.ListBox lstRevSelecc;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCerrarLstRevSelecc;
        private System.Windows.Forms.CheckBox chkTodoExp;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lnkNinguno;
        public Texto ctlTipoTramite;
        private System.Windows.Forms.Label lblTipoTramite;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem activarRevisorToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdProgramDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFecProgramDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesionDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nNumeroRevisores;
        private System.Windows.Forms.DataGridViewTextBoxColumn nNumExpedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nOpcionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn STipoProgramacion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkSoloDependencia;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtNumeroProgramacion;
        private System.Windows.Forms.Button btnBuscarPorNumero;
        private System.Windows.Forms.Button btnBuscarPorExpediente;
        private System.Windows.Forms.Label lblNumeroExpediente;
        private System.Windows.Forms.DataGridViewTextBoxColumn SUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdRevDetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdRevisorDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdProgramDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesionDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdUsuarioDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaAutorizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nOpcionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.TextBox txtNumeroExpediente;
        private System.Windows.Forms.Button btnEstadisticasR;
        private System.Windows.Forms.TextBox txtBuscarUsuario;
        private System.Windows.Forms.Button btnbuscar;
        private System.Windows.Forms.GroupBox gbTramite;
        private System.Windows.Forms.TextBox txtsNumeroTramite;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridView dgTramites;
        private System.Windows.Forms.Label lblCantReasignado;
        private System.Windows.Forms.Label lblCantAsignado;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cboxUsuario2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Designar;
        private System.Windows.Forms.DataGridViewTextBoxColumn nidVerificar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn fec_registro;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn finalizado;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdTipoTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdOperadorDesig;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCalidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn sObservacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCodigoArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalidadMigratoriaSolic;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bDerivado;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bActivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn opcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFecPublicacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn NIdProgram;
        private System.Windows.Forms.DataGridViewTextBoxColumn DFechaProgram;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdOperadorDesig;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRevisor;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.RadioButton rbtnManual;
        private System.Windows.Forms.RadioButton rbtnAutomatico;
        private System.Windows.Forms.ComboBox cboxUsuario;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblfecha;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblNumeroUsuario;
        private System.Windows.Forms.BindingSource bgDataList;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdverifExpDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaRegistroDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bCompletadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdOperadorDesigDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCalidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sObservacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCodigoAreaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn calidadMigratoriaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bDerivadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bActivoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn opcionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sEstadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFecPublicacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdProgramDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaProgramDataGridViewTextBoxColumn;

        /// <summary>
        /// Only builds the controls. Data loading waits for the Load event, so j and k are computed
        /// before the first reviewer refresh.
        /// </summary>
        public FrmAsignarUsuariosRevisores()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Replaces colTipoTramite with the procedure types the remote service returns for the "I"
        /// argument. It is called once from the load handler, before the reviewer lists are loaded.
        /// </summary>
        private void FiltrarMaestros()
        {
            colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipoMesaPartes("I");
        }

        /// <summary>
        /// Lets the operator pick a user and register them as an active reviewer. The candidate
        /// list depends on the configured dependency. After a successful registration both reviewer
        /// lists are reloaded with the current j and k, so the grid shows the new row.
        /// </summary>
        private void btnAgregarRevisor_Click(object sender, EventArgs e)
        {
            try
            {
                // Filled only for dependencies 27, 26 and 112. For any other dependency it stays
                // empty, and the dialog is built from a direct service call instead.
                List<Usuario> listaUsuarios = new List<Usuario>();
                // Trim lets a configured code with surrounding spaces still match the literal
                // codes.
                if (Globales.DependenciaConfigurada.Trim() == "27" ||
                Globales.DependenciaConfigurada.Trim() == "26" ||
                Globales.DependenciaConfigurada.Trim() == "112")
                {
                    List<Usuario> usuariosContinental = new List<Usuario>();
                    List<Usuario> usuariosMetropolitana = new List<Usuario>();
                    List<Usuario> usuariosIO = new List<Usuario>();
                    // All three calls use the same ID_AREA_INMIGRACION area parameter and differ
                    // only in the dependency code. The results are appended in the order 27, 26,
                    // 112. No duplicates are removed, so a user returned for two codes appears
                    // twice in the picker.
                    usuariosContinental = Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], "27");
                    usuariosMetropolitana = Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], "26");
                    usuariosIO = Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], "112");
                    for (int i = 0; i < usuariosContinental.Count; i++)
                    {
                        listaUsuarios.Add(usuariosContinental[i]);
                    }
                    for (int i = 0; i < usuariosMetropolitana.Count; i++)
                    {
                        listaUsuarios.Add(usuariosMetropolitana[i]);
                    }

                    for (int i = 0; i < usuariosIO.Count; i++)
                    {
                        listaUsuarios.Add(usuariosIO[i]);
                    }
                }



                // The condition below repeats the one above, so listaUsuarios is used exactly when
                // it was filled. Both branches assign frm, so it is never null when columns are
                // added.
                FrmListaSmall<Usuario> frm = null;
                if (Globales.DependenciaConfigurada.Trim() == "27" ||
                    Globales.DependenciaConfigurada.Trim() == "26" ||
                    Globales.DependenciaConfigurada.Trim() == "112")
                {
                    frm = new FrmListaSmall<Usuario>(listaUsuarios, "Usuarios");
                }
                else
                {
                    frm = new FrmListaSmall<Usuario>(
                              Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], Globales.DependenciaConfigurada), "Usuarios");
                }


                frm.BrowseColumns.Add(new BrowseColumnClass("Login", "Código", 80, 0));
                frm.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 150, 1));

                // If the dialog is cancelled or closed, nothing is registered and no refresh
                // happens.
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Usuario objUsuario = frm.Result;
                    // Nothing is registered unless the operator answers Yes here.
                    if (MessageBox.Show("Desea registra a " + objUsuario.Login + " como revisor ?", "Información del sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The check is keyed by IdOperador. Any count above zero means the
                        // operator already has a reviewer record, so the add is refused and the
                        // lists are not reloaded.
                        if (Globales.ServicioRemoto.ValidarExistenciaDeRevisor(objUsuario.IdOperador) > 0)
                        {
                            MessageBox.Show("No se puede agregar este usuario, este ya está definido como revisor.", "Información del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            // The new record carries only the operator id, opcion 1 and bestado
                            // true. Any other fields of UsuarioRevisor keep their defaults when
                            // sent to RevisorRegistrar.
                            UsuarioRevisor nUsuario = new UsuarioRevisor();
                            nUsuario.nidUsuario = objUsuario.IdOperador;
                            nUsuario.opcion = 1; //Activo: 1   
                            nUsuario.bestado = true;
                            Globales.ServicioRemoto.RevisorRegistrar(nUsuario);

                            // Passes the fields j and k. The method's own parameters of the same
                            // names shadow them inside ListarRevisores.
                            ListarRevisores(j, k);
                            ListarRevisoresActivos(j, k);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the service calls or the dialog is handed to
                // SimException.LanzarError. If registration succeeded but a refresh then throws,
                // the reviewer stays registered and the grid is stale until the next refresh.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Rebuilds list_revisor from RevisorListado and binds it to dgwrevisor, then shows the
        /// count and enables or disables the status filters. With k = 1 and j = 1, it concatenates
        /// two or three listings chosen by the configured dependency. For example, dependency "15"
        /// gives the reviewers of "15" followed by those of "MCC". With k = 0, only the configured
        /// dependency's own listing is fetched.
        /// </summary>
        private void ListarRevisores(int j, int k)
        {
            // A fresh list on each call keeps earlier results from accumulating when the method is
            // called again after an add.
            list_revisor = new List<UsuarioRevisor>();
            if (k == 1)
            {
                if (j == 1)
                {
                    List<UsuarioRevisor> list_revisorContinental = new List<UsuarioRevisor>();
                    List<UsuarioRevisor> list_revisorMetro = new List<UsuarioRevisor>();
                    List<UsuarioRevisor> list_revisorIO = new List<UsuarioRevisor>();

                    // Dependency 112 is the only case combining three listings, in the order 27,
                    // 26, 112. The same order is used by the user picker in the add handler.
                    if (Globales.DependenciaConfigurada.Trim() == "112")
                    {
                        list_revisorContinental = Globales.ServicioRemoto.RevisorListado("27");
                        list_revisorMetro = Globales.ServicioRemoto.RevisorListado("26");
                        list_revisorIO = Globales.ServicioRemoto.RevisorListado("112");

                        for (int i = 0; i < list_revisorContinental.Count; i++)
                        {
                            list_revisor.Add(list_revisorContinental[i]);
                        }
                        for (int i = 0; i < list_revisorMetro.Count; i++)
                        {
                            list_revisor.Add(list_revisorMetro[i]);
                        }

                        for (int i = 0; i < list_revisorIO.Count; i++)
                        {
                            list_revisor.Add(list_revisorIO[i]);
                        }

                    }
                    else if (Globales.DependenciaConfigurada.Trim() == "15")
                    {
                        list_revisorContinental = Globales.ServicioRemoto.RevisorListado("15");
                        list_revisorMetro = Globales.ServicioRemoto.RevisorListado("MCC");

                        for (int i = 0; i < list_revisorContinental.Count; i++)
                        {
                            list_revisor.Add(list_revisorContinental[i]);
                        }
                        for (int i = 0; i < list_revisorMetro.Count; i++)
                        {
                            list_revisor.Add(list_revisorMetro[i]);
                        }


                    }

                    else if (Globales.DependenciaConfigurada.Trim() == "62")
                    {
                        list_revisorContinental = Globales.ServicioRemoto.RevisorListado("62");
                        list_revisorMetro = Globales.ServicioRemoto.RevisorListado("ILO");
                        for (int i = 0; i < list_revisorContinental.Count; i++)
                        {
                            list_revisor.Add(list_revisorContinental[i]);
                        }
                        for (int i = 0; i < list_revisorMetro.Count; i++)
                        {
                            list_revisor.Add(list_revisorMetro[i]);
                        }

                    }

                    else if (Globales.DependenciaConfigurada.Trim() == "40")
                    {
                        list_revisorContinental = Globales.ServicioRemoto.RevisorListado("40");
                        list_revisorMetro = Globales.ServicioRemoto.RevisorListado("MCH");
                        for (int i = 0; i < list_revisorContinental.Count; i++)
                        {
                            list_revisor.Add(list_revisorContinental[i]);
                        }
                        for (int i = 0; i < list_revisorMetro.Count; i++)
                        {
                            list_revisor.Add(list_revisorMetro[i]);
                        }

                    }

                    else if (Globales.DependenciaConfigurada.Trim() == "20")
                    {
                        list_revisorContinental = Globales.ServicioRemoto.RevisorListado("20");
                        list_revisorMetro = Globales.ServicioRemoto.RevisorListado("MCT");
                        for (int i = 0; i < list_revisorContinental.Count; i++)
                        {
                            list_revisor.Add(list_revisorContinental[i]);
                        }
                        for (int i = 0; i < list_revisorMetro.Count; i++)
                        {
                            list_revisor.Add(list_revisorMetro[i]);
                        }

                    }

                }


            }
            else
            {
                // Used when the configured dependency is not in the load handler's table. Here the
                // service result itself becomes list_revisor.
                list_revisor = Globales.ServicioRemoto.RevisorListado(Globales.DependenciaConfigurada);
            }
            // The grid is bound to a plain List, which raises no change notifications. Rows added
            // to list_revisor later would not appear without binding again.
            dgwrevisor.DataSource = list_revisor;
            // The label counts every row bound, including duplicates from the combined listings.
            lblnumreg.Text = list_revisor.Count.ToString();
            if (list_revisor.Count > 0)
            {
                rbtnTodos.Enabled = true;
                rbtnactivos.Enabled = true;
                rbtnInactivo.Enabled = true;
            }
            else
            {
                rbtnTodos.Enabled = false;
                rbtnactivos.Enabled = false;
                rbtnInactivo.Enabled = false;
            }
        }

        /// <summary>
        /// Works out j and k from the configured dependency and sets the state of
        /// chkSoloDependencia. It then loads procedure types, both reviewer lists and the server
        /// date, and finally applies the permission checks. The lists are loaded before the
        /// permission checks run, so a user without access still triggers the data calls.
        /// </summary>
        private void FrmAsignarUsuariosRevisores_Load(object sender, EventArgs e)
        {
            // The codes that get the combined-listing treatment or the locked checkbox. Membership
            // here sets k; the five numeric codes tested below also set j.
            string[] depS = { "112", "26", "27", "15", "MCC", "62", "ILO", "40", "MCH", "20", "MCT" };

            for (int i = 0; i < depS.Length; i++)
            {
                if (Globales.DependenciaConfigurada.Trim() == depS[i])
                {

                    // Only these five codes set j. The others in the table set k alone, which
                    // locks the checkbox without choosing a combined branch in ListarRevisores.
                    if (Globales.DependenciaConfigurada.Trim() == "112" || Globales.DependenciaConfigurada.Trim() == "15" ||
                        Globales.DependenciaConfigurada.Trim() == "62" ||
                        Globales.DependenciaConfigurada.Trim() == "40" || Globales.DependenciaConfigurada.Trim() == "20")
                    {
                        j = 1;
                    }
                    // For any code in the table the checkbox is forced on and locked, so the
                    // operator cannot switch it for these dependencies.
                    chkSoloDependencia.Checked = true;
                    chkSoloDependencia.Enabled = false;
                    k = 1;
                    // The codes in the table are distinct, so stopping at the first match only
                    // skips needless comparisons.
                    break;
                }
            }
            // Relies on k still holding its starting value of 0 when no code matched. For example,
            // a dependency "99" leaves k = 0, so the checkbox is unchecked and left editable.
            if (k == 0)
            {
                chkSoloDependencia.Checked = false;
                chkSoloDependencia.Enabled = true;
            }

            // Procedure types are loaded first, then the full reviewer list, then the active one,
            // all with the j and k just computed.
            FiltrarMaestros();
            ListarRevisores(j, k);
            ListarRevisoresActivos(j, k);

            // The displayed date comes from the remote service, not the local clock.
            // ToShortDateString formats it with the current culture.
            lblfecha.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();


            #region Permisos

            // Each permission controls one element independently. Without the random-distribution
            // permission the automatic option is hidden, and without the individual one the manual
            // option is hidden. A user lacking both sees neither option.
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DIN_DISTRIBUIR_EXP_ALEATORIO", false, true))
            {
                rbtnAutomatico.Visible = false;
            }

            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DIN_DISTRIBUIR_EXP_INDIVIDUAL", false, true))
            {
                rbtnManual.Visible = false;
            }
            // Without the search permission, the whole first tab and every control on it are
            // disabled, although the tab itself remains visible.
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DIN_DISTRIBUIR_EXP_BUSCAR", false, true))
            {
                tabPage1.Enabled = false;
            }

            #endregion
        }
    }
}
