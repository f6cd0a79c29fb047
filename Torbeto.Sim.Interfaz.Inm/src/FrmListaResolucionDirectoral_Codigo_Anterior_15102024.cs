/*
 * Shows official documents for the configured dependency in a grid and lets the user open the
 * resolution form, filter the list and print it. CargarTodos asks the remote service for documents
 * in the date range of the two pickers, trying the type codes "RDI", then "RIN", then "RGE" until
 * one returns rows, keeps the result in m_ListaDocumentoOficial and binds it to the grid. Busqueda
 * filters that stored list locally without calling the service again. The print handler sorts the
 * same list and builds one report row per document. Changing either date reloads the full list and
 * discards any quick-search filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;


namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListaResolucionDirectoral : Form
    {
        /// <summary>
        /// Variable privada en la que se almacenará la lista del documento Oficial resolucion 
        /// </summary>
        private List<DocumentoOficial> m_ListaDocumentoOficial;
        /// <summary>
        /// Row taken from the grid's current row in the modify handler and passed to the edit form.
        /// </summary>
        private DocumentoOficial m_DocumenotOficial;
        private CambioCalMig m_CCM;
        /// <summary>
        /// Overwritten for each document while printing and by the modify handler, so it only ever
        /// holds the last value read.
        /// </summary>
        TramiteInm v_tramiteInm = new TramiteInm();
        TipoTramite v_tipoTramite = new TipoTramite();

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public FrmListaResolucionDirectoral()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because CargarTodos reads the date pickers and
            // sets the binding source, which do not exist before then.
            this.CargarTodos();
        }

        private void FrmListaResolucionDirectoral_Load(object sender, EventArgs e)
        {
            CargarTodos();
            MessageBox.Show("Cargando", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            rptListaRD oRpt = new rptListaRD();
            List<ListaRDRpt> listaForm = new List<ListaRDRpt>();
            // Sorts m_ListaDocumentoOficial in place by FechaEmision ascending, so the stored list
            // stays in that order after printing.
            MemberComparer<DocumentoOficial> sortCFM = new MemberComparer<DocumentoOficial>();
            sortCFM.SortClasses.Add(new SortClass("FechaEmision", SortDirection.Ascending));
            m_ListaDocumentoOficial.Sort(sortCFM);

            ListaRDRpt itemlista;
            foreach (DocumentoOficial Item in m_ListaDocumentoOficial)
            {
                itemlista = new ListaRDRpt();
                // Two remote reads per document, so a list of 50 documents makes 100 calls before
                // the preview opens.
                v_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(Item.NumeroTramite, false);
                v_tipoTramite = Globales.ServicioRemoto.TipoTramiteLeer(v_tramiteInm.IdTipoTramite);
                itemlista.Sigla = v_tipoTramite.Sigla;
                itemlista.TipoTram = v_tramiteInm.DescTipoTramite;
                itemlista.NumTramite = Item.NumeroTramite;
                itemlista.Sumilla = Item.Sumilla;
                itemlista.NumDoc = Item.IdDocOficial;
                // Only an empty Destinatario becomes "No Registra"; a null one satisfies the first
                // test and is copied as null.
                if (Item.Destinatario != "")
                {
                    itemlista.Destinatario = Item.Destinatario;
                }
                else if (Item.Destinatario == "")
                {
                    itemlista.Destinatario = "No Registra";
                }           

                // FechaEnvio is shown as a short date in the current culture, or "No Registra"
                // when it has no value.
                if (Item.FechaEnvio != null)
                {
                    itemlista.FechaEnvio = Convert.ToDateTime(Item.FechaEnvio).ToShortDateString();
                }
                else if (Item.FechaEnvio == null)
                {
                    itemlista.FechaEnvio = "No Registra";
                }
                
                itemlista.FechaEmision = Item.FechaEmision.Date;

                // Estado is "F" when NumeroDoc has text and "P" when it is empty; a null NumeroDoc
                // also gets "F".
                if (Item.NumeroDoc != "")
                {
                    itemlista.Estado = "F";
                }
                else if (Item.NumeroDoc == "")
                {
                    itemlista.Estado = "P";
                }


                listaForm.Add(itemlista);
            }

            oRpt.SetDataSource(listaForm);
            // The dependency name is looked up in DependenciaMaestro by the configured dependency
            // key.
            oRpt.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
            oRpt.SetParameterValue("Operador", Globales.UsuarioActual.Nombre);

            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false }, oRpt, this);

        }

        private void nuevoRDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the resolution form empty, and the list is not reloaded afterwards.
            FrmResolucionDir oFom = new FrmResolucionDir();
            oFom.ShowDialog();
                       
        }

        private void modificaRDToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Guards against an empty grid, where CurrentRow would have no bound item to cast.
            if (ctlTabla.RowCount == 0)
            {
                MessageBox.Show("Seleccione alguna Resolución Directoral a Modificar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //Obtenemos el Documento Oficial
            m_DocumenotOficial = (DocumentoOficial)ctlTabla.CurrentRow.DataBoundItem;
            // Both reads use the document's NumeroTramite; the form opens only when both return an
            // object, otherwise the click does nothing.
            m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_DocumenotOficial.NumeroTramite, true);
            v_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_DocumenotOficial.NumeroTramite, true);

            if (v_tramiteInm != null && m_CCM != null)//No es null
            {
                // Exact, case-sensitive match on the Sumilla text chooses mode "I"; any other
                // Sumilla opens in mode "N".
                if (m_DocumenotOficial.Sumilla=="IMPROCEDENTE")//IMPROCEDENTE
                {
                    FrmResolucionDir oFom1 = new FrmResolucionDir(v_tramiteInm, m_CCM, m_DocumenotOficial, "I");//I Improcedente
                    oFom1.ShowDialog();
                }
                else
                {
                    FrmResolucionDir oFom = new FrmResolucionDir(v_tramiteInm, m_CCM, m_DocumenotOficial, "N");//N normal
                    oFom.ShowDialog();
                }
                
                // Reloads after the dialog closes so changes saved in the form appear in the grid.
                CargarTodos();
            }


        }

        private void verRDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ctlTabla.RowCount == 0)
            {
                MessageBox.Show("Seleccione alguna Resolución Directoral", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Uses the parameterless constructor, so the selected row is not passed to the form.
            FrmResolucionDir oFom = new FrmResolucionDir();
            oFom.ShowDialog();

        }

        private void ctlFecIni_ValueChanged(object sender, EventArgs e)
        {          
            CargarTodos();
        }

        private void ctlFecFin_ValueChanged(object sender, EventArgs e)
        {
            CargarTodos();
        }

        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            Busqueda();
        }

        /// <summary>
        /// Metodo que permite controlar para permitir seleccionar uyn solo resolucion directoral
        /// </summary>
        /// <returns></returns>
        private bool SeleccionarRD()
        {
            // Counts rows whose "colSeleccionar" cell holds the string "1"; returns true only when
            // exactly one row is marked, and shows a message for zero or several.
            int noMarcados = 0;
           try
           {
               for (int i = 0; i < ctlTabla.Rows.Count; i++)
               {
                   if (ctlTabla.Rows[i].Cells["colSeleccionar"].Value != null && ctlTabla.Rows[i].Cells["colSeleccionar"].Value.Equals("1"))
                   {
                       noMarcados = noMarcados + 1;
                   }
               }
               if (noMarcados == 0)
               {
                   MessageBox.Show("No seleccionó ninguna Resolución Directoral", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   return false;
               }
               else if (noMarcados > 1)
               {
                   MessageBox.Show("Seleccione solo una Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.None);
                   return false;
               }

           }
           catch (Exception e)
           {
               // Any exception is handed to SimException.LanzarError and the method returns false.
               SimException.LanzarError(e);
               return false;
           }

            return true;
        }
        /// <summary>
        /// Metodo que filtra los registros según el texto ingresado en la caja de busqueda rapida
        /// </summary>
        private void Busqueda()
        {
            // Whitespace-only text counts as empty and restores the full stored list.
            if (ctlBusquedaRapida.Text.Trim() != "")
            {
                // Eight properties are compared with the untrimmed search text using
                // CadenaContiene; how the criteria combine is decided by MemberMatch.Match.
                MemberMatch<DocumentoOficial> matchCCM = new MemberMatch<DocumentoOficial>();
                matchCCM.FindClasses.Add(new FindClass("Ano", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                matchCCM.FindClasses.Add(new FindClass("IdDocOficial", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                matchCCM.FindClasses.Add(new FindClass("IdDocumento", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                matchCCM.FindClasses.Add(new FindClass("NumeroDoc", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                matchCCM.FindClasses.Add(new FindClass("NroDocRef", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                matchCCM.FindClasses.Add(new FindClass("Destinatario", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                matchCCM.FindClasses.Add(new FindClass("FechaEmision", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                matchCCM.FindClasses.Add(new FindClass("FechaEnvio", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                // FindAll builds a new list, leaving m_ListaDocumentoOficial untouched, so
                // clearing the box shows every loaded document again.
                List<DocumentoOficial> ListaDocumentoRapida = m_ListaDocumentoOficial.FindAll(matchCCM.Match);
                this.DocumentosOficialesbindingSource.DataSource = ListaDocumentoRapida;
            }
            else
            {
                this.DocumentosOficialesbindingSource.DataSource = this.m_ListaDocumentoOficial;
            }
        }
        /// <summary>
        /// Metodo que carga la lista de resoluciones directorales
        /// </summary>
        public void CargarTodos()
        {

            // One day is added to the end date so documents from the last selected day are
            // included: picking 01/03 to 05/03 queries from 01/03 00:00 to 06/03 00:00.
            this.m_ListaDocumentoOficial = new List<DocumentoOficial>(Globales.ServicioRemoto.DocumentoOficialListarPorDependenciaTipo(Globales.DependenciaConfigurada, "RDI", ctlFecIni.Value.Date, ctlFecFin.Value.Date.AddDays(1)));
            // Fallback to "RIN" only when "RDI" returned nothing; this call and the "RGE" one add
            // the day to the picker's full value, so the end bound keeps the picker's time of day.
            if (this.m_ListaDocumentoOficial.Count == 0)
                this.m_ListaDocumentoOficial = new List<DocumentoOficial>(Globales.ServicioRemoto.DocumentoOficialListarPorDependenciaTipo(Globales.DependenciaConfigurada, "RIN", ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1)));
            if (m_ListaDocumentoOficial.Count == 0)
                m_ListaDocumentoOficial = new List<DocumentoOficial>(Globales.ServicioRemoto.DocumentoOficialListarPorDependenciaTipo(Globales.DependenciaConfigurada, "RGE", ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1)));

            this.DocumentosOficialesbindingSource.DataSource = this.m_ListaDocumentoOficial;
            // Print is enabled once any load returns rows; nothing here disables it again when a
            // later load comes back empty.
            if (m_ListaDocumentoOficial.Count != 0)
            {
                cmdImprimir.Enabled = true;
            }
        }
    }
}
