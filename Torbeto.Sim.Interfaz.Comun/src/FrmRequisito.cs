/*
 * Shows the requirements of one procedure as grid rows, lets the user tick each one and pick a
 * document type and number for it, and saves the result as attachment records through the remote
 * service. On load, FiltrarMaestro fills the document combo. CargarDatos then reads the procedure,
 * its file and the saved attachments. CargarReq builds one row per requirement in lista and
 * overlays what was already saved. Saving walks the grid once and registers, modifies or deletes
 * each row's attachment, then may flag the procedure complete. Grid cells are read by column
 * index, so the column order set in InitializeComponent is part of the contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using CrystalDecisions.CrystalReports;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmRequisito : Form
    {
        /// <summary>
        /// Filled only when Globales.IdModulo is "SIM-INM"; CargarReq takes the procedure type from
        /// it when it is set, otherwise from tram.
        /// </summary>
        private TramiteInm m_tramite;
        /// <summary>
        /// Created at construction and replaced only in the SIM-NAC module, so the state check at
        /// the end of CargarDatos also reaches this object in other modules.
        /// </summary>
        private TramiteNac m_tramiteNac = new TramiteNac();
        private Expediente m_expediente = new Expediente();
        private Persona m_extranjero = new Persona();
        
        private string sNumTram;
        /// <summary>
        /// Stays 0 when the two-argument constructor is used; FiltrarMaestro then leaves the
        /// quality fields empty.
        /// </summary>
        private int IdCalidad;

        /// <summary>
        /// One report instance per form, reused by each call to Imprimir with a new data source and
        /// parameters.
        /// </summary>
        RptFichaRequisitos ficha = new RptFichaRequisitos();

        string modulo = "";
        Tramite tram = new Tramite();
        private List<ReqTramite> colReqObligatorio;
        private List<ReqTramiteCalidad> colReqOblCal;
        private List<CalidadMigratoria> colCalMig = new List<CalidadMigratoria>();
        /// <summary>
        /// Starts as a list of all values of Globales.DocumentoMaestro; FiltrarMaestro narrows and
        /// sorts it before it feeds the Doc. combo column.
        /// </summary>
        List<Documento> colDocReq = new List<Documento>(Globales.DocumentoMaestro.Values);
        List<TipoTramite> colTipoTramite = new List<TipoTramite>();

        /// <summary>
        /// Attachments already saved for the procedure. CargarReq matches them to rows by
        /// IdRequisito, and Imprimir reloads them before printing.
        /// </summary>
        List<DocumentoAdjunto> List_requisito ;
        /// <summary>
        /// Rows bound to gridTodos, appended to only by CargarReq. CmdGrabar_Click reads lista[i]
        /// for grid row i, so the two must keep the same order.
        /// </summary>
        List<DocumentoAdjunto> lista = new List<DocumentoAdjunto>();
        private List<DocumentoAdjunto> colDocAdjuntos;
        
        public FrmRequisito()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read-only mode only disables controls; loading still runs in full. IdCalidad stays 0
        /// here.
        /// </summary>
        public FrmRequisito(string NumTra, bool leer)
            : this()
        {
            sNumTram = NumTra;
            if (leer)
            {
                CmdGrabar.Enabled = false;
                cmdImprimir.Enabled = false;
                ctlCalMig.Enabled = false;
                gridTodos.ReadOnly = true;
                chkReq.Enabled = false;
            }
        }

        /// <summary>
        /// Same as the two-argument form, but also records the quality id that CargarDatos and
        /// CargarReq use to pick the quality-specific requirements.
        /// </summary>
        public FrmRequisito(string NumTra, int Calidad, bool leer)
            : this()
        {
            sNumTram = NumTra;
            IdCalidad = Calidad;
            if (leer)
            {
                CmdGrabar.Enabled = false;
                cmdImprimir.Enabled = false;
                ctlCalMig.Enabled = false;
                gridTodos.ReadOnly = true;
                chkReq.Enabled = false;
            }
        }

        /// <summary>
        /// The order matters: the document combo is bound before rows exist, and modulo must be set
        /// before CargarDatos picks which procedure service to call.
        /// </summary>
        private void Requisito_Load(object sender, EventArgs e)
        {
            modulo = Globales.IdModulo;
            FiltrarMaestro();
            CargarDatos();
        }
        private void CmdGrabar_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid saves nothing, does not update the procedure and keeps the form
                // open.
                if (gridTodos.RowCount == 0)
                    return;
                if (gridTodos.RowCount != 0)
                {
                    colDocAdjuntos = new List<DocumentoAdjunto>();
                    foreach (DataGridViewRow row in gridTodos.Rows)
                    {
                        DocumentoAdjunto DocAdju;
                        // Cells by index: 0 IdDocAdjunto, 1 NumeroExpediente, 2 NumeroTramite, 3
                        // IdRequisito, 8 IdDocumento combo, 10 NumeroDoc. A row that lacks either
                        // the document or its number gets both reset to the "NNN" placeholder and
                        // "", so a document chosen without a number is dropped. Both cells must
                        // hold strings for the casts.
                        if ((row.Cells[8].Value == null) || (row.Cells[10].Value == null) || (((String)row.Cells[8].Value) == "") || (((String)row.Cells[10].Value) == ""))
                        {
                            row.Cells[8].Value = "NNN";
                            row.Cells[10].Value = "";
                        }
                        if (row.Cells[8].Value != null && row.Cells[10].Value != null)
                        {
                            DocAdju = new DocumentoAdjunto(null, null, int.Parse(row.Cells[3].Value.ToString()), row.Cells[8].Value.ToString(), row.Cells[10].Value.ToString(), Globales.UsuarioActual.IdOperador);
                            colDocAdjuntos.Add(DocAdju);
                        }
                    }
                    // Second pass: each row's action depends on its Sel checkbox and on whether it
                    // already has a saved attachment id.
                    for (int i = 0; i < gridTodos.RowCount; i++)
                    {
                        DataGridViewRow row = gridTodos.Rows[i];
                        int id = 0;
                        // Cell 0 is 0 for a requirement with no saved attachment; CargarReq writes
                        // the saved IdDocAdjunto here when one matches.
                        id = int.Parse(row.Cells[0].Value.ToString());
                        // Sel may hold the int 1 (set by CargarReq or RowsAdded) or the string "1"
                        // (set by chkReq or a user click, per TrueValue), so both forms are
                        // tested. RowsAdded guarantees the value is never null.
                        if (gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals(1) || gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals("1"))
                        {
                            if (id == 0) // es un Nuevo
                            {
                                // New attachment: file and procedure numbers come from the
                                // read-only text boxes, the document and number from the row, the
                                // user from the current operator.
                                DocumentoAdjunto doc = new DocumentoAdjunto(ctlExpediente.Text.Trim(), ctlNumTramite.Text.Trim(), int.Parse(row.Cells[3].Value.ToString()), row.Cells[8].Value.ToString().Trim(), row.Cells[10].Value.ToString().Trim(), Globales.UsuarioActual.IdOperador);
                                doc.NumeroExpediente = ctlExpediente.Text;
                                Globales.ServicioRemoto.DocumentoAdjuntoRegistrar(doc);
                            }
                            else // está modificando
                            {
                                // Existing attachment: this object takes the row's file, procedure
                                // and requirement with the document, number and registering user
                                // of the matching lista entry. The second takes the text boxes,
                                // the row cells and the current operator. Both carry the same
                                // IdDocAdjunto and go to DocumentoAdjuntoModificar.
                                DocumentoAdjunto nuevo = new DocumentoAdjunto(row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), int.Parse(row.Cells[3].Value.ToString()), lista[i].IdDocumento, lista[i].NumeroDoc, lista[i].IdUsrReg);
                                nuevo.IdDocAdjunto = int.Parse(row.Cells[0].Value.ToString());

                                DocumentoAdjunto doc = new DocumentoAdjunto(ctlExpediente.Text.Trim(), ctlNumTramite.Text.Trim(), int.Parse(row.Cells[3].Value.ToString()), row.Cells[8].Value.ToString(), row.Cells[10].Value.ToString(), Globales.UsuarioActual.IdOperador);
                                doc.IdDocAdjunto = int.Parse(row.Cells[0].Value.ToString());
                                Globales.ServicioRemoto.DocumentoAdjuntoModificar(doc, nuevo);
                            }
                        }
                        else  // Elemina o no se modifica
                        {
                            int NuevoID= int.Parse(row.Cells[0].Value.ToString());
                            // Unticked and never saved: nothing is sent, and Sel is set back to
                            // the int 0 so a string "0" from chkReq is normalised.
                            if (id == 0) // no fue seleccionado
                                gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value = 0;
                            else // es una Eliminacion
                            {
                                // Unticked but saved: the bound DocumentoAdjunto is sent alone for
                                // deletion, one service call per row.
                                colDocAdjuntos = new List<DocumentoAdjunto>();
                                colDocAdjuntos.Add((DocumentoAdjunto)gridTodos.Rows[i].DataBoundItem);
                                Globales.ServicioRemoto.DocumentoAdjuntoEliminar(colDocAdjuntos, null);
                            }
                        }
                    }
                    // Runs only after every row was sent. If any call throws, the form stays open,
                    // and rows already sent before the failure remain as sent.
                    ActuailzarTramite();
                    Close();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            Imprimir();
        }
        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Writes the same string values the Sel column uses as TrueValue and FalseValue to every
        /// row, overwriting any individual choice.
        /// </summary>
        private void chkReq_CheckedChanged(object sender, EventArgs e)
        {
            string obl;
            if (chkReq.Checked)
            {
                obl = "1";
            }
            else
            {
                obl = "0";
            }
            for (int i = 0; i < gridTodos.RowCount; i++)
            {
                gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value = obl;
            }
        }

        /// <summary>
        /// Every new row starts with Sel as the int 0. Later code calls Equals on this cell, so it
        /// must never stay null.
        /// </summary>
        private void gridTodos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = gridTodos.Rows[e.RowIndex + i];
                row.Cells["SelReqDataGridViewCheckBoxColumn"].Value = 0;
            }
        }

        private void CargarDatos()
        {
            try
            {
                // A module other than these two reads no procedure here, so m_tramite stays null
                // and CargarReq falls back to tram.
                if (modulo == "SIM-INM")
                {
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);
                    if (m_tramite != null)
                    {
                        ctlNumTramite.Text = m_tramite.NumeroTramite;
                    }
                    else
                    {
                        ctlNumTramite.Text = sNumTram;
                    }
                }
                else if (modulo == "SIM-NAC")
                {
                    m_tramiteNac = Globales.ServicioRemoto.TramiteNacLeer(sNumTram, false);
                    if (m_tramiteNac != null)
                    {
                        ctlNumTramite.Text = m_tramiteNac.NumeroTramite;
                    }
                    else
                    {
                        ctlNumTramite.Text = sNumTram;
                    }
                }
                // tram is used without a null check. Its type description fills the heading, and
                // its IdTipoTramite and IdDependencia are used again in CargarReq and Imprimir.
                m_expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(sNumTram);
                tram = Globales.ServicioRemoto.TramiteLeer(sNumTram);
                lblProceso.Text = tram.DescTipoTramite;
                if (m_expediente != null)
                {
                    ctlExpediente.Text = m_expediente.NumeroExpediente;
                }
                List_requisito = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(sNumTram);
                // Overwrites what FiltrarMaestro wrote. Tag now holds the master entry's
                // IdCalidad, which CargarReq and Imprimir read back as an int.
                ctlCalMig.Text = Globales.CalidadMigratoriaMaestro[this.IdCalidad].Sigla;
                ctlDescCalMig.Text = Globales.CalidadMigratoriaMaestro[this.IdCalidad].Descripcion;
                ctlCalMig.Tag = Globales.CalidadMigratoriaMaestro[this.IdCalidad].IdCalidad;
                CargarReq();
                #region Control de Estado Tramite
                // The listed states lock the grid, save button, procedure number and quality code.
                // Any other state leaves the controls as the constructor set them.
                if (m_tramite != null)
                {
                    switch (m_tramite.EstadoActual)
                    {
                        case "A":
                            ActivarControles(false);
                            break;
                        case "D":
                            ActivarControles(false);
                            break;
                        case "E":
                            ActivarControles(false);
                            break;
                        case "R":
                            ActivarControles(false);
                            break;
                        case "B":
                            ActivarControles(false);
                            break;
                        case "N":
                            ActivarControles(false);
                            break;
                    }
                   
                }
                // For the national procedure a shorter list of states locks editing.
                if (m_tramiteNac != null)
                {
                    switch (m_tramiteNac.EstadoActual)
                    {
                        case "A":
                            ActivarControles(false);
                            break;
                        case "D":
                            ActivarControles(false);
                            break;
                        case "E":
                            ActivarControles(false);
                            break;
                        case "R":
                            ActivarControles(false);
                            break;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Leaves print, close and the mark-all checkbox untouched, so a locked procedure can still
        /// be printed.
        /// </summary>
        private void ActivarControles(bool est)
        {
            ctlNumTramite.Enabled = est;
            ctlCalMig.Enabled = est;
            CmdGrabar.Enabled = est;
            gridTodos.Enabled = est;
        }
        private void FiltrarMaestro()
        {
            try
            {
                // Only a non-zero quality id fills the fields; an error here is reported, and the
                // document filtering below still runs.
                if (this.IdCalidad != 0)
                {
                    ctlCalMig.Tag = this.IdCalidad;
                    ctlCalMig.Text = Globales.CalidadMigratoriaMaestro[this.IdCalidad].Sigla;
                    ctlDescCalMig.Text = Globales.CalidadMigratoriaMaestro[this.IdCalidad].Descripcion;
                }
             }
            catch (System.Exception err)
            {
                SimException.LanzarError(err);
            }
            // Keeps only active documents whose sTabAnterior is "DOCADJUNTO", sorted by
            // IdDocumento ascending. The combo shows Descripcion and stores IdDocumento.
            MemberMatch<Documento> MMatchDocR = new MemberMatch<Documento>();
            MMatchDocR.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            MMatchDocR.FindClasses.Add(new FindClass("sTabAnterior", "DOCADJUNTO", TipoComparacion.Igual));
            colDocReq = colDocReq.FindAll(MMatchDocR.Match);
            MemberComparer<Documento> ComparerC = new MemberComparer<Documento>();
            ComparerC.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
            colDocReq.Sort(ComparerC);
            documentoBindingSource.DataSource = colDocReq;
        }
        /// <summary>
        /// Counts rows flagged Obl and the selected rows among them, and marks the requirements
        /// complete only when the two counts are equal. It never sends false. Example: 3 mandatory
        /// rows all selected flags the procedure, whatever optional rows are also selected. A null
        /// Obl counts as not mandatory.
        /// </summary>
        private void ActuailzarTramite()
        {
            int conCheck = 0;
            int conOblig = 0;

            for (int i = 0; i < gridTodos.Rows.Count; i++)
            {
                if (gridTodos.Rows[i].Cells["Obl"].Value != null)
                {
                    if (gridTodos.Rows[i].Cells["Obl"].Value.Equals(1) || gridTodos.Rows[i].Cells["Obl"].Value.Equals("1"))
                    {
                        conOblig++;
                    }
                }
            }

            for (int i = 0; i < gridTodos.Rows.Count; i++)
            {
                if ((gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals(1) || gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals("1"))
                    && gridTodos.Rows[i].Cells["Obl"].Value != null
                    && (gridTodos.Rows[i].Cells["Obl"].Value.Equals(1) || gridTodos.Rows[i].Cells["Obl"].Value.Equals("1")))
                {
                    conCheck++;
                }
            }
            if (conCheck == conOblig)
            {
                // The INM service is called in every module, and only after all rows have been
                // sent.
                Globales.ServicioRemoto.TramiteInmActualizarRequisitosCompleto(sNumTram, true);
            }
        }
        private void Imprimir()
        {
            try
            {
                // Reloaded from the service, so only saved attachments are printed, not unsaved
                // ticks in the grid.
                List_requisito = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(sNumTram);
                List<Interfaz.Comun.EntidadesRpt.RequisitosRpt> colrequisito = new List<EntidadesRpt.RequisitosRpt>();
                foreach (DocumentoAdjunto aDocR in List_requisito)
                {
                    ReqTramite ObjReq = new ReqTramite();
                    ReqTramiteCalidad ObjReqC = new ReqTramiteCalidad();
                    // Two service reads per attachment: the general requirement and its
                    // quality-specific version for the quality in ctlCalMig.Tag.
                    ObjReq = Globales.ServicioRemoto.ReqTramiteLeer(tram.IdTipoTramite, aDocR.IdRequisito.Value);
                    ObjReqC = Globales.ServicioRemoto.ReqTramiteCalidadLeer(tram.IdTipoTramite, aDocR.IdRequisito.Value, (int)this.ctlCalMig.Tag);
                    Interfaz.Comun.EntidadesRpt.RequisitosRpt objreq = new Interfaz.Comun.EntidadesRpt.RequisitosRpt();
                    objreq.DescRequisito = aDocR.DescRequisito;
                    // "NNN" is the placeholder written by CargarReq and CmdGrabar_Click for a row
                    // without a document, and it prints as undefined.
                    if (aDocR.IdDocumento != "NNN")
                    {
                        objreq.IdDocumento = aDocR.IdDocumento;
                        objreq.DescDocumento = aDocR.DescDocumento;
                        objreq.NumeroDoc = aDocR.NumeroDoc;
                    }
                    else
                    {
                        objreq.IdDocumento = "<< No Definido >>";
                        objreq.DescDocumento = "<< No Definido >>";
                        objreq.NumeroDoc = "<< No Definido >>";
                    }
                    // The general flag sets the value first. A quality record with a non-zero
                    // IdCalidad then overrides it: general true with quality record IdCalidad 5
                    // and Obligatorio false prints "NO".
                    if(ObjReq.Obligatorio==true)
                    {
                        objreq.Obligatorio = "SI";
                    }
                    else
                    {
                        objreq.Obligatorio = "NO";
                    }
                    if (ObjReqC.Obligatorio == true && ObjReqC.IdCalidad!=0)
                    {
                        objreq.Obligatorio = "SI";
                    }
                    if (ObjReqC.Obligatorio == false && ObjReqC.IdCalidad != 0)
                    {
                        objreq.Obligatorio= "NO";
                    }
                    objreq.FechaHoraReg=Convert.ToDateTime(aDocR.FechaHoraReg);
                    colrequisito.Add(objreq);
                }

                // Dependencia is looked up in DependenciaMaestro by the procedure's IdDependencia;
                // the remaining parameters come from the procedure, the operator and the quality
                // description.
                ficha.SetDataSource(colrequisito);
                ficha.SetParameterValue("Operador", Globales.UsuarioActual.Login);
                ficha.SetParameterValue("NroTramite", tram.NumeroTramite);
                ficha.SetParameterValue("DescTramite", tram.DescTipoTramite);
                ficha.SetParameterValue("CalidadMigratoria", this.ctlDescCalMig.Text);
                ficha.SetParameterValue("Dependencia", Globales.DependenciaMaestro[tram.IdDependencia].Nombre);

                // --------Impresion
                ParametrosDevice parametros = new ParametrosDevice { MostrarDevice = true};
                Impresion.Preliminar(parametros, ficha, this);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, print errors are shown in a message box rather than
                // passed to SimException.LanzarError.
                MessageBox.Show(ex.ToString());
            }
        }
        private void CargarReq()
        {
            // In any module other than SIM-INM, m_tramite stays null and the procedure read by
            // TramiteLeer gives the type.
            if (m_tramite != null)
            {
                    colReqObligatorio = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramite(m_tramite.IdTipoTramite);
                    // For these two procedure types, all requirements for the exact IdCalidad are
                    // fetched.
                    if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN || m_tramite.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_EHP)
                    {
                        colReqOblCal = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramiteCalidadTodo(m_tramite.IdTipoTramite, IdCalidad);
                    }
                    else
                    {
                        // Other types use the quality id in the Tag, or 1 when the quality code
                        // text is empty.
                        colReqOblCal = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramiteCalidad(m_tramite.IdTipoTramite, ctlCalMig.Text == "" ? 1 : Convert.ToInt32(ctlCalMig.Tag));
                    }
            }
            else if (tram != null)
            {
                    colReqObligatorio = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramite(tram.IdTipoTramite);
                    if (tram.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN || tram.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_EHP)
                    {
                        colReqOblCal = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramiteCalidadTodo(tram.IdTipoTramite, IdCalidad);
                    }
                    else
                    {
                        colReqOblCal = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramiteCalidad(tram.IdTipoTramite, ctlCalMig.Text == "" ? 1 : Convert.ToInt32(ctlCalMig.Tag));
                    }
            }
            DocumentoAdjunto DoAd;

            // The two permit types get rows only from the quality list, so their general
            // requirements are not shown.
            if (tram.IdTipoTramite != (int)TipoTramiteIMN.PER_TEM_PER_VEN && tram.IdTipoTramite != (int)TipoTramiteIMN.PER_TEM_PER_EHP)
            {
                if (colReqObligatorio.Count != 0)
                {
                    foreach (ReqTramite req in colReqObligatorio)
                    {
                        DoAd = new DocumentoAdjunto(m_expediente != null ? m_expediente.NumeroExpediente : null, m_expediente != null ? m_expediente.NumeroTramite : null, req.IdRequisito, "NNN", "", Globales.UsuarioActual.IdOperador);
                        DoAd.Activo = true;
                        DoAd.DescRequisito = req.Requisito;
                        DoAd.DescDocumento = "";
                        lista.Add(DoAd);
                    }
                }
            }
            // Quality rows are appended after general ones. A requirement present in both lists
            // yields two rows with the same IdRequisito.
            if (colReqOblCal.Count != 0)
            {
                foreach (ReqTramiteCalidad req in colReqOblCal)
                {
                    DoAd = new DocumentoAdjunto(m_expediente != null ? m_expediente.NumeroExpediente : null, m_expediente != null ? m_expediente.NumeroTramite : null, req.IdRequisito, "NNN", "", Globales.UsuarioActual.IdOperador);
                    DoAd.Activo = true;
                    DoAd.DescRequisito = req.DescRequisito;
                    DoAd.DescDocumento = "";
                    lista.Add(DoAd);
                }
            }
            // Binding raises RowsAdded, which sets every row's Sel to 0 before the overlay below
            // ticks saved ones.
            documentoAdjuntoBindingSource.DataSource = lista;
            gridTodos.DataSource = documentoAdjuntoBindingSource.DataSource;
            lblCant.Text = Convert.ToString(gridTodos.RowCount);

            // With saved attachments, each row gets its Obl mark and then the saved data of every
            // attachment whose IdRequisito matches cell 3.
            if (List_requisito != null && List_requisito.Count != 0)
            {
                for (int i = 0; i < gridTodos.Rows.Count; i++)
                {
                    DataGridViewRow row = gridTodos.Rows[i];
                    foreach (ReqTramite req in colReqObligatorio)
                    {
                        if (req.IdRequisito == int.Parse(row.Cells[3].Value.ToString()) && req.Obligatorio == true)
                        {
                            // Obl is set on every mandatory row, whether or not it matches a
                            // saved attachment. Other rows keep a null Obl, which
                            // ActuailzarTramite treats as not mandatory.
                            row.Cells["Obl"].Value = 1;
                            break;
                        }
                    }
                    foreach (ReqTramiteCalidad req in colReqOblCal)
                    {
                        if (req.IdRequisito == int.Parse(row.Cells[3].Value.ToString()) && req.Obligatorio == true)
                        {
                            row.Cells["Obl"].Value = 1;
                            break;
                        }
                    }
                    foreach (DocumentoAdjunto aDocR in List_requisito)
                    {
                        // Example: a row with requirement 7 and a saved attachment for requirement
                        // 7 with id 42 becomes ticked with cell 0 set to 42, so saving takes the
                        // modify branch. With several matches, the last one wins.
                        if (aDocR.IdRequisito.Equals(int.Parse(row.Cells[3].Value.ToString())) && aDocR.IdRequisito.HasValue == true)
                        {
                            gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value = 1;
                            gridTodos.Rows[i].Cells[0].Value = aDocR.IdDocAdjunto;
                            gridTodos.Rows[i].Cells["idDocumentoDataGridViewTextBoxColumn"].Value = aDocR.IdDocumento;
                            gridTodos.Rows[i].Cells[10].Value = aDocR.NumeroDoc;
                        }
                    }
                }
                lblCant.Text = Convert.ToString(gridTodos.RowCount);
            }
            else
            {
                // No saved attachments: Obl is marked, and each row receives the values of every
                // lista entry in turn.
                for (int i = 0; i < gridTodos.Rows.Count; i++)
                {
                    DataGridViewRow row = gridTodos.Rows[i];
                    foreach(DocumentoAdjunto DocAdju in lista)
                    {
                        foreach (ReqTramite req in colReqObligatorio)
                        {
                            if (req.IdRequisito == int.Parse(row.Cells[3].Value.ToString()) && req.Obligatorio == true)
                            {
                                row.Cells["Obl"].Value = 1;
                            }
                        }
                        foreach (ReqTramiteCalidad req in colReqOblCal)
                        {
                            if (req.IdRequisito == int.Parse(row.Cells[3].Value.ToString()) && req.Obligatorio == true)
                            {
                                row.Cells["Obl"].Value = 1;
                            }
                        }
                        // The last lista entry's id, document and number end up in every row. Its
                        // document and number are the "NNN" and "" placeholders set above.
                        gridTodos.Rows[i].Cells[0].Value = DocAdju.IdDocAdjunto;
                        gridTodos.Rows[i].Cells["idDocumentoDataGridViewTextBoxColumn"].Value = DocAdju.IdDocumento;
                        gridTodos.Rows[i].Cells[10].Value = DocAdju.NumeroDoc;
                    }
                }
                documentoAdjuntoBindingSource.DataSource = lista;
                gridTodos.DataSource = documentoAdjuntoBindingSource.DataSource;
                lblCant.Text = Convert.ToString(gridTodos.RowCount);
            }
        }

        private void asignarAToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
