/*
 * Search form for case files (Expediente) and the beneficiaries each one covers. Five search
 * panels each carry a combo with the same five search options, and a caller can open a given panel
 * by assigning a name to LinkDeBusqueda. Choosing a row in the case grid hands the chosen
 * Expediente back through ExpedienteSeleccionado with DialogResult OK and may write an audit
 * record. When a case's beneficiaries are listed, MostrarBeneficariosxExp first rewrites each
 * stored DetalleExpediente from its current Persona record, then reloads the list and fills the
 * beneficiary labels; MostrarDetalle fills the same labels from one detail row. Both compute ages
 * against fechaActu, and data comes through Globales.ServicioRemoto while audit records go through
 * AuditoriaConsultaData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun.XPExplorerBar;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using CrystalDecisions.Shared;
using System.Runtime.InteropServices;


namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteBuscar : Form
    {
        #region DECLARACION VARIABLES BLOCK
        /// <summary>
        /// Holds the last value assigned through LinkDeBusqueda, including values that match none
        /// of the known panel names and so opened no panel.
        /// </summary>
        string m_LinkDeBusqueda = "";
        bool m_CerrarAutomaticamente;

        string m_IdDependenciaLocal;
        Guid idPersonaValidarPersona;

        string docDetalleValidar = null;
        List<Expediente> m_ListaExp;

        #region instanciacion de objetos de la capa de base de datos
        Agregado m_agregado;
        Expediente ExpSeleccionado;
        Expediente Exp;
        Extranjero m_extranjero;
        DetalleExpediente m_detalle;
        TramiteInm v_TramiteInm;
        TramiteNac v_TramiteNac;
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so this remote call happens once per
        /// form instance, before InitializeComponent. Every age shown by this form is measured
        /// against this date, not the clock at the moment the labels are filled. If the service
        /// call throws, the form cannot be constructed.
        /// </summary>
        DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
        Persona m_persona = null;
        int indx;
        RptTramite_Etapas VerReporteTramite;
        string sTramite;


        /// <summary>
        /// Starts as an empty list, but MostrarBeneficariosxExp replaces it with whatever the
        /// service returns for a case number. After that call it is also the DataSource of
        /// detalleExpedienteBindingSource.
        /// </summary>
        List<DetalleExpediente> ListBenf = new List<DetalleExpediente>();
        Dictionary<string, byte[]> m_lstImagenes;

        string modulo = "";

        byte[] m_Foto;
        byte[] m_Firma;
        byte[] m_huella;
        string FOjos = "Ojos: ";
        string FCabello = "Cabellos: ";
        string FEstatura = "Estatura: ";

        string m_fisonomia = "";

        #region CONTROLES
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private GroupBox groupBox22;
        private GroupBox grupoTramite;
        private Label ctlEstadoTramite;
        private Label ctlNumVez;
        private Label label127;
        private Label ctlFechaCaducidad;
        private Label label125;
        private Label ctlFechaRDTramite;
        private Label label123;
        private Label ctlOficioTramite;
        private Label label116;
        private Label ctlRDTramite;
        private Label label114;
        private Label ctlDepOrigen;
        private Label label103;
        private Label ctlProcesoTramite;
        private Label label101;
        private Label label100;
        private Label label99;
        private GroupBox grupoEtapas;
        private Label ctlEstadoEtapa;
        private Label ctlOperadorIniEtapa;
        private Label ctlObservacionesEtapa;
        private Label label111;
        private Label label109;
        private Label label110;
        private Label label104;
        private Label ctlNombreEtapa;
        private Label label108;
        private TabControl tabControlBuscarExpediente;
        private TabPage tabDatos;
        private TabPage tabBuscar;
        private Label label2;
        private GroupBox grupoListaEtapa;
        private Label ctlEtapaTramite;
        private Label ctlDepActual;
        private Label label5;
        private Button cmdHojaRuta;
        private Button cmdImprimirDocumentosAdjuntos;
        private Button cmdImprimirTramite;
        private Button cmdPagoExoneracion;
        private CheckBox chkCulminado;
        private CheckBox chkAutomatico;
        private Label ctlFechaOficioTramite;
        private Label label10;
        private TextBox ctlDepActualCod;
        private TextBox ctlDepOrigenCod;
        private Label ctlOperadorFinEtapa;
        private Label label23;
        private Label ctlRepresentanteEtapa;
        private Label label26;
        private Label ctlTipoEntidadTramite;
        private Label ctlEntidadTramite;
        private Label label27;
        private Label ctlNombrePrevioTramite;
        private Label ctlExpePrevioTramite;
        private Label label30;
        private GroupBox grupoRepresentante;
        private Texto ctlCodNacRepresentante;
        private Label ctlNombreRepresentante;
        private Label label12;
        private Label ctlNacRepresentante;
        private TextBox cltNumDocRepresentante;
        private GroupBox grupoGarante;
        private Texto ctlCodNacGarante;
        private Label ctlNombreGarante;
        private Label label44;
        private Label ctlNacGarante;
        private TextBox ctlNumDocGarante;
        private MaskedTexto ctlFechaFinTramite;
        private MaskedTexto ctlFechaIniTramite;
        private Label ctlObservaciones;
        private Label label13;
        private GroupBox groupBox1;
        private Label ctlFechaIniPermiso;
        private Label label21;
        private Label label20;
        private Label ctlDocSalidaTramite;
        private Label label49;
        private Label ctlFechaFinPermiso;
        private MaskedTexto ctlFechaIniEtapa;
        private MaskedTexto ctlFechaFinEtapa;
        private Button cmdCerrar;
        private Label lblCounter;
        private Label label3;
        private Label label7;
        private Label lblCant;
        private DataGridView ctlPersonaDataGridView;
        private BindingSource expedienteBindingSource;
        private DataGridView gridEtapas;
        private BindingSource etapaTramiteInmBindingSource;
        private Button cmdAceptar;
        public Expando ctlExpandoBuscarNombres;
        private Label lblApellidoPaterno;
        public Texto ctlApellidoPaterno;
        private Label lblApellidoMaterno;
        public Texto ctlApellidoMaterno;
        private Label lblNombre;
        private CheckBox chkPaterno;
        private CheckBox chkNombres;
        private CheckBox chkMaterno;
        public Texto ctlNombre;
        private ComboBox ctlComboSelBuscarNombres;
        private Button cmdBuscarNombres;
        private Label lblAprox;
        private BindingSource documentoBindingSource;
        public Expando ctlExpandoBuscarDocumento;
        private Label lblNumeroDocumento;
        private Button cmdBuscarDocumento;
        private Label label14;
        public Combox ctlTipoDocumento;
        private CheckBox chkFiltroNumDoc;
        public Texto ctlNumeroDocumento;
        private GroupBox grupoBeneficiario;
        private Label ctlCalidadMigratoria;
        private Label label4;
        private Label ctlNumDoc;
        private Label label16;
        private Label ctlTipoDoc;
        private Label label19;
        private Label ctlEstCivilBen;
        private Label label46;
        private Label ctlEdadBen;
        private Label ctlFecNacBen;
        private Label ctlSexoBen;
        private Label ctlNacionalidadBen;
        private Label ctlApellidosBen;
        private Label ctlNombreBen;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        public Texto ctlNumExp;
        private BindingSource detalleExpedienteBindingSource;
        private Label label6;
        private Label label1;
        public Expando ctlExpandoBuscarRepresentante;
        private ComboBox ctlComboSelBuscarRepresentante;
        private Label label15;
        public Texto CtlRepresentante;
        private Label label17;
        private CheckBox chkRepresentante;
        private Button cmdBuscarRepresentante;
        private ComboBox ctlComboSelBuscarNumeroInterno;
        private Label label18;
        public Texto CtlNumeroInterno;
        private Label label22;
        private CheckBox chkNumInterno;
        private Button cmdBuscarNumeroInterno;
        public Expando ctlExpandoBuscarNumeroInterno;
        private DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn paternoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn maternoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn idDocumentoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn numeroDocDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn idPaisNacionalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDetalleDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroExpedienteDataGridViewTextBoxColumn1;
        private Label label28;
        private Label lblnrotramite;
        private Label ctlEstadoEtapaTramite;
        private Label ctlCodNacBen;
        private Label ctlCodCalMigBen;
        public Expando ctlExpandoBuscarExpediente;
        private ComboBox ctlComboSelBuscarExpediente;
        private Label label8;
        public Texto ctlNumeroExpediente;
        private Label label9;
        private CheckBox ctlAproximadoExpediente;
        private CheckBox chkDependencia;
        private Button cmdBuscarExpendiente;
        private ComboBox ctlComboSelBuscarDocumento;
        private Label label11;
        private Label label29;
        private Label label25;
        private Label label24;
        private DataGridViewTextBoxColumn nombreEtapaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreUsrIniciaDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn nombreGaranteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn nombreEtapaAnteriorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idGaranteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreUsrFinalizaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEtapaAnteriorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idRepresentanteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraFinDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreDependenciaDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn idEtapaTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn loginUsrIniciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrIniciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrFinalizaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreRepresentanteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraInicioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn loginUsrFinalizaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEtapaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn2;
        private Label cmbTipoDocRepresentante;
        private Label cmbTipoDocGarante;
        private CheckBox chkAproxExpediente;
        private DataGridView ctlExpedienteDataGridView;
        private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroInternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn siglaTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descripcionTipoTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn DependenciaOrigen;
        private DataGridViewTextBoxColumn nombreDependenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraRecDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraEnvDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usrRegistraDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Estado;
        private DataGridViewTextBoxColumn descripcionEstadoUnicaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descripcionAreaDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn completoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn numDocAgregadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroExpedienteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn nombreInstitucionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn paternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraAsgDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usrEntregaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocumentoDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn internoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idDocAgregadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraEntDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usrAsignaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraElaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn maternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn agregadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usrElaboraDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrAsgDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroDocDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaDocumentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaExpedienteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codigoAreaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn estadoUnicaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrRegDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idAgregadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn detalleExpedienteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrEntDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroExpedienteCompuestoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrElaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idInstitucionDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn1;
        #endregion

        /// <summary>
        /// The order matters: IniciarListaDePanelesBusqueda fills and wires combo boxes that exist
        /// only after InitializeComponent has created them, so swapping the two calls would hit
        /// null controls.
        /// </summary>
        public FrmExpedienteBuscar()
        {
            InitializeComponent();
            IniciarListaDePanelesBusqueda();
        }
        #endregion FIN ZONA DECLARACION VARIABLES

        #region PROPIEDADES DE LA CLASE
        /// <summary>
        /// Obtiene o establece el idDependencia
        /// </summary>
        public string IdDependenciaLocal
        {
            get { return m_IdDependenciaLocal; }
            set { m_IdDependenciaLocal = value; }
        }
        /// <summary>
        /// Obtiene o Establece el valor que identifica el link a  buscar
        /// </summary>
        public string LinkDeBusqueda
        {
            get { return m_LinkDeBusqueda; }
            set
            {
                // Each recognised name opens the panel whose index matches its position in the
                // option lists filled by IniciarListaDePanelesBusqueda: 0 document, 1 names, 2
                // case number, 3 representative, 4 internal number. Matching is exact and
                // case-sensitive. For example, "BuscarPorNroInterno" differs from the last case
                // label, so it falls through without calling IrABusqueda.
                switch (value)
                {
                    case "BuscarPorDocumento":
                        IrABusqueda("0");
                        break;
                    case "BuscarPorNombres":
                        IrABusqueda("1");
                        break;
                    case "BuscarPorExpediente":
                        IrABusqueda("2");
                        break;
                    case "BuscarPorRepresentante":
                        IrABusqueda("3");
                        break;
                    case "BUSCARPORNroINTERNO":
                        IrABusqueda("4");
                        break;
                }
                // The field is updated only after IrABusqueda returns, so anything reading
                // LinkDeBusqueda during that call still sees the previous value.
                m_LinkDeBusqueda = value;
            }
        }
        /// <summary>
        /// Obtiene la lista de expedientes seleccionados
        /// </summary>
        public List<Expediente> LstExp
        {
            // Returns the field itself, not a copy, so callers share the same list instance as the
            // form.
            get { return m_ListaExp; }
        }
        /// <summary>
        /// Obtiene el expediente seleccionado
        /// </summary>
        public Expediente ExpedienteSeleccionado
        {
            // Set by SeleccionarItem from the current row of the case grid; until a row is chosen
            // there, it keeps whatever value it held before.
            get { return ExpSeleccionado; }
        }
        #endregion FIN ZONA DE PROPIEDADES DE LA CLASE

        #region METODOS PRIVADOS
        /// <summary>
        /// Metodo donde cargo los expandos qué tendran cada una de las opciones a realizar en la busqueda
        /// </summary>
        private void IniciarListaDePanelesBusqueda()
        {
            //documentos
            ctlComboSelBuscarDocumento.Items.Add("BUSCAR POR DOCUMENTO");
            ctlComboSelBuscarDocumento.Items.Add("BUSCAR POR NOMBRES");
            ctlComboSelBuscarDocumento.Items.Add("BUSCAR POR EXPEDIENTE");
            ctlComboSelBuscarDocumento.Items.Add("BUSCAR POR REPRESENTANTE");
            ctlComboSelBuscarDocumento.Items.Add("BUSCAR POR Nro INTERNO");
            // Each panel gets the same five options in the same order, and each combo preselects
            // the index of the panel it sits on (0 here, 1 for names, up to 4 for internal
            // number). The order of these Add calls must therefore stay in step with the indexes
            // that LinkDeBusqueda passes to IrABusqueda.
            ctlComboSelBuscarDocumento.SelectedIndex = 0;
            // The handler is attached only after SelectedIndex is set, so the initial preselection
            // does not raise SelectedIndexChanged. All five combos share this one handler, which
            // receives the changed combo as its sender.
            ctlComboSelBuscarDocumento.SelectedIndexChanged += new EventHandler(ctlComboSelBuscar_SelectedIndexChanged);
            //nombres
            ctlComboSelBuscarNombres.Items.Add("BUSCAR POR DOCUMENTO");
            ctlComboSelBuscarNombres.Items.Add("BUSCAR POR NOMBRES");
            ctlComboSelBuscarNombres.Items.Add("BUSCAR POR EXPEDIENTE");
            ctlComboSelBuscarNombres.Items.Add("BUSCAR POR REPRESENTANTE");
            ctlComboSelBuscarNombres.Items.Add("BUSCAR POR Nro INTERNO");
            // Index 1 is the names option, the same index LinkDeBusqueda uses for
            // "BuscarPorNombres".
            ctlComboSelBuscarNombres.SelectedIndex = 1;
            ctlComboSelBuscarNombres.SelectedIndexChanged += new EventHandler(ctlComboSelBuscar_SelectedIndexChanged);
            //expediente
            ctlComboSelBuscarExpediente.Items.Add("BUSCAR POR DOCUMENTO");
            ctlComboSelBuscarExpediente.Items.Add("BUSCAR POR NOMBRES");
            ctlComboSelBuscarExpediente.Items.Add("BUSCAR POR EXPEDIENTE");
            ctlComboSelBuscarExpediente.Items.Add("BUSCAR POR REPRESENTANTE");
            ctlComboSelBuscarExpediente.Items.Add("BUSCAR POR Nro INTERNO");
            // Index 2 is the case number option, matching "BuscarPorExpediente" in LinkDeBusqueda.
            ctlComboSelBuscarExpediente.SelectedIndex = 2;
            ctlComboSelBuscarExpediente.SelectedIndexChanged += new EventHandler(ctlComboSelBuscar_SelectedIndexChanged);
            //representante
            ctlComboSelBuscarRepresentante.Items.Add("BUSCAR POR DOCUMENTO");
            ctlComboSelBuscarRepresentante.Items.Add("BUSCAR POR NOMBRES");
            ctlComboSelBuscarRepresentante.Items.Add("BUSCAR POR EXPEDIENTE");
            ctlComboSelBuscarRepresentante.Items.Add("BUSCAR POR REPRESENTANTE");
            ctlComboSelBuscarRepresentante.Items.Add("BUSCAR POR Nro INTERNO");
            // Index 3 is the representative option, matching "BuscarPorRepresentante" in
            // LinkDeBusqueda.
            ctlComboSelBuscarRepresentante.SelectedIndex = 3;
            ctlComboSelBuscarRepresentante.SelectedIndexChanged += new EventHandler(ctlComboSelBuscar_SelectedIndexChanged);
            //numero interno
            ctlComboSelBuscarNumeroInterno.Items.Add("BUSCAR POR DOCUMENTO");
            ctlComboSelBuscarNumeroInterno.Items.Add("BUSCAR POR NOMBRES");
            ctlComboSelBuscarNumeroInterno.Items.Add("BUSCAR POR EXPEDIENTE");
            ctlComboSelBuscarNumeroInterno.Items.Add("BUSCAR POR REPRESENTANTE");
            ctlComboSelBuscarNumeroInterno.Items.Add("BUSCAR POR Nro INTERNO");
            // Index 4 pairs with "BUSCARPORNroINTERNO" in LinkDeBusqueda. As with the other
            // combos, the handler is subscribed only after this preselection.
            ctlComboSelBuscarNumeroInterno.SelectedIndex = 4;
            ctlComboSelBuscarNumeroInterno.SelectedIndexChanged += new EventHandler(ctlComboSelBuscar_SelectedIndexChanged);

        }


        /// <summary>
        /// Metodo que carga en un objeto expediente al segmento seleccionado en la grilla
        /// </summary>
        private void SeleccionarItem()
        {
            // With no current row in the case grid nothing happens: DialogResult stays unset and
            // ExpedienteSeleccionado keeps its earlier value.
            if (ctlExpedienteDataGridView.CurrentRow != null)
            {
                ExpSeleccionado = (Expediente)ctlExpedienteDataGridView.CurrentRow.DataBoundItem;
                // On a form shown with ShowDialog, setting DialogResult closes it only once the
                // current event handler returns, so the audit below still runs first. It is set
                // before the audit checks, so the selection stands even when no audit record is
                // written.
                DialogResult = DialogResult.OK;

                //auditar consulta
                if (ctlPersonaDataGridView.CurrentRow == null || ctlPersonaDataGridView.CurrentRow.Cells["idPersonaDataGridViewTextBoxColumn"].Value == null)
                    return;
                // An audit row is written only when the person grid also has a current row with a
                // non-null person id. It records that id as a Guid, the trimmed NumeroTramite of
                // the chosen case, the trimmed window title, the fixed code "TR" and an empty
                // description.
                AuditoriaConsultaData.registrarAuditoriaConsulta(
                    (Guid)ctlPersonaDataGridView.CurrentRow.Cells["idPersonaDataGridViewTextBoxColumn"].Value,
                    (((Expediente)ctlExpedienteDataGridView.CurrentRow.DataBoundItem).NumeroTramite.Trim()),
                    this.Text.Trim(),
                    "TR",       //Transacción = búsqueda de extranjero 
                    "");        //Descripción = búsqueda de extranjero 
            }
        }
        /// <summary>
        /// Muestra la lista de Beneficiarios respecto a un numero de expediente dado 31/10/12
        /// </summary>
        /// <param name="numExp">Numero de expediente</param>
        private void MostrarBeneficariosxExp(string numExp)
        {
            // All of this method's work, including service calls and lookups in the master
            // dictionaries, runs inside one try. The first failure stops the rest, and
            // modification calls already sent for earlier beneficiaries are not undone.
            try
            {
                ListBenf = null;
                ListBenf = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(numExp);
                detalleExpedienteBindingSource.DataSource = ListBenf;
                // The counter shows the number of rows as first read, before the rewrite below;
                // the list reloaded later is not counted again.
                lblCounter.Text = ListBenf.Count.ToString();
                DetalleExpediente ListDetalleExp;
                if (ListBenf != null)
                {
                    // Inside this loop, Exp is the loop variable, which hides the form's Exp field
                    // of the same name.
                    foreach (DetalleExpediente Exp in ListBenf)
                    {

                        // Only detail rows linked to a person are rebuilt; rows with no IdPersona
                        // keep whatever names and document data they already hold.
                        if (Exp.IdPersona != null)
                        {
                            m_persona = Globales.ServicioRemoto.PersonaLeer((Guid)Exp.IdPersona);
                            // Builds a fresh DetalleExpediente from the person's current record
                            // (surnames, name, sex, birth date, nationality, migratory status id,
                            // identity document), passes true as the last argument, and keeps the
                            // case number from the stored row.
                            ListDetalleExp = new DetalleExpediente(Exp.NumeroExpediente, m_persona.ApellidoPaterno, m_persona.ApellidoMaterno, m_persona.Nombre, m_persona.Sexo, m_persona.FechaNacimiento,
                            m_persona.IdPaisNacionalidad, m_persona.IdCalidad, m_persona.IdDocIdentidad, m_persona.NumDocIdentidad, true);
                            // Copying IdDetalle gives the rebuilt object the stored row's id.
                            // DetalleExpedienteModificar then receives both the rebuilt and the
                            // stored object, so each display of a case sends one call per linked
                            // beneficiary.
                            ListDetalleExp.IdDetalle = Exp.IdDetalle;
                            Globales.ServicioRemoto.DetalleExpedienteModificar(ListDetalleExp, Exp);
                        }
                    }
                    // The list is read again after the modification calls, so the grid and labels
                    // show the rows as the service now returns them rather than the copies read
                    // before the loop.
                    ListBenf = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(numExp);
                    detalleExpedienteBindingSource.DataSource = ListBenf;
                    // The labels hold one beneficiary at a time and each pass overwrites them, so
                    // after the loop they show the last row in the list. With an empty list, they
                    // keep whatever they showed before.
                    foreach (DetalleExpediente d in ListBenf)
                    {
                        ctlNombreBen.Text = d.Nombre;
                        ctlApellidosBen.Text = d.Paterno + " " + d.Materno;
                        ctlCodNacBen.Text = Globales.PaisMaestro[d.IdPaisNacionalidad].IdPais;
                        ctlNacionalidadBen.Text = Globales.PaisMaestro[d.IdPaisNacionalidad].Nacionalidad;
                        // Every row must have a birth date here: .Value on an empty nullable
                        // throws, and the whole method goes to the catch block.
                        ctlFecNacBen.Text = d.FechaNacimiento.Value.Date.ToShortDateString();
                        // Any sex code other than exactly "M" is shown as FEMENINO.
                        ctlSexoBen.Text = d.Sexo == "M" ? "MASCULINO" : "FEMENINO";
                        ctlTipoDoc.Text = d.IdDocumento;
                        ctlNumDoc.Text = d.NumeroDoc;
                        // Age comes from parsing back the short date just written to the label, so
                        // the round trip relies on the same culture's short date format for
                        // writing and reading. The date is then compared with fechaActu by
                        // Funciones.CalcularEdad.
                        ctlEdadBen.Text = Funciones.CalcularEdad((DateTime.Parse(ctlFecNacBen.Text).Date), fechaActu).ToString();
                        // IdCalidad is converted to int to index CalidadMigratoriaMaestro; a null
                        // IdCalidad converts to 0 and is looked up as key 0. A key missing from
                        // the dictionary raises an exception that ends in the catch block.
                        ctlCodCalMigBen.Text = Globales.CalidadMigratoriaMaestro[Convert.ToInt32(d.IdCalidad)].Sigla;
                        ctlCalidadMigratoria.Text = Globales.CalidadMigratoriaMaestro[Convert.ToInt32(d.IdCalidad)].Descripcion;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are not rethrown here but passed to SimException.LanzarError. The labels
                // may be left partly filled from the row being processed when the failure
                // occurred.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Fills the beneficiary labels from a single detail row read by id, with the same
        /// formatting as MostrarBeneficariosxExp. It does not touch the migratory status labels or
        /// the grid, which keep what they last showed. There is no try block, so service or lookup
        /// failures propagate to the caller.
        /// </summary>
        private void MostrarDetalle(int idDetalle)
        {
            m_detalle = new DetalleExpediente();
            // The object created on the line above is replaced by the service result, and the row
            // read here stays in m_detalle after the method returns.
            m_detalle = Globales.ServicioRemoto.DetalleExpedienteLeer(idDetalle);
            ctlNombreBen.Text = m_detalle.Nombre;
            ctlApellidosBen.Text = m_detalle.Paterno + " " + m_detalle.Materno;
            ctlCodNacBen.Text = Globales.PaisMaestro[m_detalle.IdPaisNacionalidad].IdPais;
            ctlNacionalidadBen.Text = Globales.PaisMaestro[m_detalle.IdPaisNacionalidad].Nacionalidad;
            // As in MostrarBeneficariosxExp, a row without a birth date throws here, and this
            // method does not catch it.
            ctlFecNacBen.Text = m_detalle.FechaNacimiento.Value.Date.ToShortDateString();
            ctlSexoBen.Text = m_detalle.Sexo == "M" ? "MASCULINO" : "FEMENINO";
            ctlTipoDoc.Text = m_detalle.IdDocumento;
            ctlNumDoc.Text = m_detalle.NumeroDoc;
            // Uses the same label round trip and the fechaActu captured at form creation. A form
            // left open across midnight therefore reports ages as of the day it was opened, so a
            // birthday falling on the next day is not counted.
            ctlEdadBen.Text = Funciones.CalcularEdad((DateTime.Parse(ctlFecNacBen.Text).Date), fechaActu).ToString();
        }
        #endregion

    }
}
