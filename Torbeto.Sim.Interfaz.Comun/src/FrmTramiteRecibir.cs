/*
 * Lists the expedientes sent to the current user or area and lets the user mark them and receive
 * them through Globales.ServicioRemoto. The module code in Globales.IdModulo, copied into Area on
 * load, chooses one of two grids. SIM-INM and SIM-MPA use grdAceptarExp bound to TramiteInm items,
 * SIM-NAC uses grdAceptarExpNac bound to TramiteNac items, and any other code loads nothing. The
 * load methods fill a master list, bind the grid to it and show its count in lblCant. The grids'
 * RowsAdded handlers then fill the unbound route columns row by row, the search box filters the
 * master list, and Recibir collects the checked rows, sends them and reloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmTramiteRecibir : Form
    {
        #region Atributos Privados

        /// <summary>
        /// Puede filtrar por motivo del evento
        /// </summary>
        private int m_motivoEvento;

        /// <summary>
        /// Master list from the last TramiteInm load; searches always start from it, not from the
        /// rows currently shown.
        /// </summary>
        private List<TramiteInm> m_colTramiteInm = new List<TramiteInm>();
        /// <summary>
        /// Rows collected by RecibirExpediente; it is cleared at the start of each call before
        /// being filled and sent.
        /// </summary>
        private List<TramiteInm> v_colTramiteRecibidos = new List<TramiteInm>();
        /// <summary>
        /// Master list from the last TramiteNac load, used the same way as m_colTramiteInm.
        /// </summary>
        private List<TramiteNac> m_colTramiteNac = new List<TramiteNac>();
        /// <summary>
        /// Rows collected by RecibirExpedienteNac, cleared at the start of each call.
        /// </summary>
        private List<TramiteNac> v_colTramiteNacRecibidos = new List<TramiteNac>();
        /// <summary>
        /// Type catalogue loaded by LLenarMaestro and shown by the F12 picker; it stays null when
        /// Area matches no known module.
        /// </summary>
        private List<TipoTramite> lstTipoTramite;

        /// <summary>
        /// Module code taken from Globales.IdModulo on load; every handler branches on it, and
        /// while it is still empty no branch runs.
        /// </summary>
        private string Area = "";

        #endregion

        #region Constructores

        /// <summary>
        /// With this constructor m_motivoEvento stays 0, so listarTraInm lists the expedientes sent
        /// to the current operator.
        /// </summary>
        public FrmTramiteRecibir()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puede filtrar por motivo del evento
        /// </summary>
        /// <param name="v_motivoEvento"></param>
        public FrmTramiteRecibir(int v_motivoEvento)
        {
            // A nonzero motive makes listarTraInm list by the send event and this motive instead
            // of by operator.
            m_motivoEvento = v_motivoEvento;
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void FrmExpedienteAceptarPase_Load(object sender, EventArgs e)
        {
            try
            {
                // The dates are set before Area is assigned, so any ValueChanged handler these
                // assignments raise finds Area empty and reloads nothing.
                ctlFecIni.Value = Globales.ServicioRemoto.FechaActual().Date;
                ctlFecFin.Value = ctlFecIni.Value;
                Area = Globales.IdModulo;
                ctlTipoTramite.Enabled = false;
                // LLenarMaestro needs Area already set to pick the catalogue, and it stores the
                // first type's Id in ctlTipoTramite.Tag, which listarTraNac later casts to int.
                LLenarMaestro();
                if (Area == "SIM-INM" || Area == "SIM-MPA")
                {
                    // The date and type filters only feed the SIM-NAC queries, so they are hidden
                    // for these modules.
                    grpFilFec.Visible = false;
                    ctlFecIni.Visible = false;
                    ctlFecFin.Visible = false;
                    lblAl.Visible = false;
                    lblDel.Visible = false;
                    ctlFiltrar.Visible = false;
                    ctlTipoTramite.Visible = false;

                    grdAceptarExpNac.Visible = false;
                    grdAceptarExp.Visible = true;
                    ctlDesTipo.Visible = false;
                    // Both grids have the same location and size, so visibility and z-order decide
                    // which one the user sees.
                    grdAceptarExp.BringToFront();
                    grdAceptarExpNac.SendToBack();                    
                    listarTraInm();                    
                }
                else if (Area == "SIM-NAC")
                {
                    grdAceptarExp.Visible = false;
                    grdAceptarExpNac.Visible = true;
                    grdAceptarExpNac.BringToFront();
                    grdAceptarExp.SendToBack();

                    // ctlFiltrar starts checked from the designer, so the first SIM-NAC load lists
                    // every type through CargarTodos.
                    if (ctlFiltrar.Checked)
                        CargarTodos();
                    else
                        listarTraNac();
                            
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdRecibir_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid reloads only when the receive call succeeds; a cancelled confirmation,
                // an empty selection or a caught error leaves the rows and their marks as they
                // were.
                if (Area == "SIM-INM" || Area == "SIM-MPA")
                {
                    if (RecibirExpediente())
                    {
                        // Clearing the source before listing makes the grid rebuild from the fresh
                        // list that the service returns.
                        tramiteInmBindingSource.DataSource = null;
                        listarTraInm();                        
                    }
                }
                else if (Area == "SIM-NAC")
                {
                    if (RecibirExpedienteNac())
                    {
                        tramiteNacBindingSource.DataSource = null;
                        listarTraNac();                        
                    }
                }                
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

         private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdVer_Click(object sender, EventArgs e)
        {
        }

        private void chkOpcion_CheckedChanged(object sender, EventArgs e)
        {
            int opcion;
            // The int 1 or 0 is written here, which is why both receive methods accept the int 1
            // as well as the value that a user click stores.
            if (chkOpcion.Checked == true)
                opcion = 1;
            else
                opcion = 0;
            if (Area == "SIM-INM" || Area == "SIM-MPA")
            {
                // Users cannot add rows, so RowCount covers only data rows.
                for (int x = 0; x < grdAceptarExp.RowCount; x++)
                    grdAceptarExp.Rows[x].Cells["recibido"].Value = opcion;
            }
            else if (Area == "SIM-NAC")
            {
                for (int x = 0; x < grdAceptarExpNac.RowCount; x++)
                    grdAceptarExpNac.Rows[x].Cells["MarcarRec"].Value = opcion;
            }
        }

        #endregion

        #region Metodos Privados

        private void listarTraInm()
        {
            if (m_motivoEvento == 0)
            {
                m_colTramiteInm = Globales.ServicioRemoto.TramiteInmListarEnviadosAUsuario(Globales.UsuarioActual.IdOperador);
            }
            else
            {
                // Lists by the send event id from ParametroMaestro and the chosen motive; the date
                // and type controls are not read on this path.
                m_colTramiteInm = Globales.ServicioRemoto.TramiteInmListarEnviadosPorMotivo(Convert.ToInt32(Globales.ParametroMaestro["ID_EVENTO_ENVIOEXP"]), m_motivoEvento);
            }
            tramiteInmBindingSource.DataSource = m_colTramiteInm;
            // The grid is bound to the list itself rather than to the binding source, and
            // ctlBuscar later swaps the grid's source to filtered lists the same way.
            grdAceptarExp.DataSource = tramiteInmBindingSource.DataSource;

            lblCant.Text = m_colTramiteInm.Count.ToString();
            // An empty result shows a warning and disables cmdRecibir.
            if (m_colTramiteInm.Count == 0)
            {
                MessageBox.Show("Ud. No existen Tramites para Recepcionar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cmdRecibir.Enabled = false;
            }
        }

        private void listarTraNac()
        {            
            // Filters by the type Id in ctlTipoTramite.Tag, the forwarding event id and a date
            // range. The range runs from midnight of the start day to the end picker's value plus
            // one day, so an end picker at 00:00 of day D gives an upper bound of 00:00 of D+1 and
            // covers all of day D.
            m_colTramiteNac = Globales.ServicioRemoto.TramiteNacListarPorUltimoTipoEventoPorTipoTramiteRutaTram((int)ctlTipoTramite.Tag, Convert.ToInt32(Globales.ParametroMaestro["ID_EVENTO_ENV_FUE_NAC"]), ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1));
            // Recibir is enabled on every load here and disabled again below if the list comes
            // back empty.
            cmdRecibir.Enabled = true;
            tramiteNacBindingSource.DataSource = m_colTramiteNac;
            grdAceptarExpNac.DataSource = tramiteNacBindingSource.DataSource;

            lblCant.Text = m_colTramiteNac.Count.ToString();
            if (m_colTramiteNac.Count == 0)
            {
                MessageBox.Show("Ud. No existen Trámites para Recepcionar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cmdRecibir.Enabled = false;
            }
        }

        private bool RecibirExpediente()
        {
            int nroKardex = 0;
            try
            {
                v_colTramiteRecibidos.Clear();
                for (int i = 0; i < grdAceptarExp.Rows.Count; i++)
                {
                    if (grdAceptarExp.Rows[i].Cells["recibido"].Value != null)
                    {
                        // A user click stores the column's TrueValue, the string "1", while
                        // chkOpcion stores the int 1, so both are tested; a null value means the
                        // cell was never set.
                        if ((grdAceptarExp.Rows[i].Cells["recibido"].Value.Equals("1")) || (grdAceptarExp.Rows[i].Cells["recibido"].Value.Equals(1)))
                        {
                            // DataBoundItem is the TramiteInm from the bound list, so the service
                            // receives the same objects that the grid shows.
                            v_colTramiteRecibidos.Add((TramiteInm)grdAceptarExp.Rows[i].DataBoundItem);
                            // Counts the checked rows; three checked rows make the confirmation
                            // read "Selecciono 3 expedientes".
                            nroKardex++;
                        }
                    }
                }
                if (nroKardex == 0)
                {
                    MessageBox.Show("No selecciono ningun expediente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // Always true at this point, because a zero count has already returned false.
                if (nroKardex > 0)
                {
                    DialogResult dlgValid = MessageBox.Show("Selecciono " + nroKardex.ToString() + " expedientes para Recibir. Desea Recibirlos?", "Recepción de Expedientes", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dlgValid == DialogResult.Yes)
                    {
                        // Sends the checked items with the configured dependency, the user's area
                        // code and the operator id; the last argument is null.
                        Globales.ServicioRemoto.TramiteInmRecibir(v_colTramiteRecibidos, Globales.DependenciaConfigurada, Globales.UsuarioActual.CodigoArea, Globales.UsuarioActual.IdOperador, null);

                        MessageBox.Show("La recepcion de los Expedientes se realizo con exito.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                // Returning false makes cmdRecibir_Click skip the reload.
                return false;
            }
            return true;
        }

        private bool RecibirExpedienteNac()
        {
            int nroKardex = 0;
            int idEvento = 0;
            try
            {
                v_colTramiteNacRecibidos.Clear();
                for (int i = 0; i < grdAceptarExpNac.Rows.Count; i++)
                {
                    if (grdAceptarExpNac.Rows[i].Cells["MarcarRec"].Value != null)
                    {
                        // MarcarRec has no TrueValue, so a click stores boolean true, while
                        // chkOpcion stores the int 1.
                        if ((grdAceptarExpNac.Rows[i].Cells["MarcarRec"].Value.Equals(true)) || (grdAceptarExpNac.Rows[i].Cells["MarcarRec"].Value.Equals(1)))
                        {
                            TramiteNac obj = (TramiteNac)grdAceptarExpNac.Rows[i].DataBoundItem;
                            // Each checked row costs one RutaTramiteLeer call keyed by its last
                            // event. The route's destination area is written into the item's
                            // IdAreaActual before sending, which changes the bound object itself.
                            idEvento = (int)obj.IdUltimoEvento;
                            RutaTramite v_objRuta = new RutaTramite();
                            v_objRuta = Globales.ServicioRemoto.RutaTramiteLeer(idEvento);
                            obj.IdAreaActual = v_objRuta.IdAreaDestino;
                            v_colTramiteNacRecibidos.Add(obj);                            
                            nroKardex++;
                        }
                    }
                }
                if (nroKardex == 0)
                {
                    MessageBox.Show("No selecciono ningun expediente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                if (nroKardex > 0)
                {
                    DialogResult dlgValid = MessageBox.Show("Selecciono " + nroKardex.ToString() + " expedientes para Recibir. Desea Recibirlos?", "Recepción de Expedientes", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dlgValid == DialogResult.Yes)
                    {
                        // TramiteNacRecibirArea receives the items with IdAreaActual already
                        // updated.
                        Globales.ServicioRemoto.TramiteNacRecibirArea(v_colTramiteNacRecibidos, Globales.DependenciaConfigurada, Globales.UsuarioActual.CodigoArea, Globales.UsuarioActual.IdOperador, null);
                        MessageBox.Show("La recepcion de los Expedientes se realizo con exito.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
            return true;
        }

        private void LLenarMaestro()
        {
            try
            {
                // The catalogue kind is "I" for SIM-INM and SIM-MPA and "T" for SIM-NAC.
                if (Area == "SIM-INM" || Area == "SIM-MPA")
                    lstTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipo("I", true);
                else if (Area == "SIM-NAC")
                    lstTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipo("T", true);
                // Preselects the first type; an empty or null catalogue makes this indexing throw,
                // and the catch reports it through SimException.LanzarError.
                ctlTipoTramite.Tag = lstTipoTramite[0].IdTipoTramite;
                ctlTipoTramite.Text = lstTipoTramite[0].Sigla;
                ctlDesTipo.Text = lstTipoTramite[0].Descripcion;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        #endregion

        private void ctlBuscar_TextChanged(object sender, EventArgs e)
        {
           if (Area == "SIM-INM" || Area == "SIM-MPA")
           {
                // Text made only of spaces counts as empty and restores the full list.
                if (ctlBuscar.Text.Trim() != "")
               { 
                    MemberMatch<TramiteInm> objFind = new MemberMatch<TramiteInm>();
                    // The typed text is compared with CadenaContiene against NumeroTramite,
                    // DescTipoTramite and FechaHora.
                    objFind.FindClasses.Add(new FindClass("NumeroTramite", ctlBuscar.Text, TipoComparacion.CadenaContiene));
                    objFind.FindClasses.Add(new FindClass("DescTipoTramite", ctlBuscar.Text, TipoComparacion.CadenaContiene));
                    objFind.FindClasses.Add(new FindClass("FechaHora", ctlBuscar.Text, TipoComparacion.CadenaContiene));

                    // Filters the master list, so each keystroke searches the full last load.
                    // Reassigning DataSource rebuilds the rows, which clears the check marks and
                    // runs the RowsAdded route lookups again.
                    List<TramiteInm> colFind = this.m_colTramiteInm.FindAll(objFind.Match);
                    grdAceptarExp.DataSource = colFind;
                    lblCant.Text = colFind.Count.ToString();
                }
                else
                {
                    grdAceptarExp.DataSource = m_colTramiteInm;
                    // RowCount equals the number of items, because users cannot add rows.
                    lblCant.Text = grdAceptarExp.RowCount.ToString();
                }
            }
            else if (Area == "SIM-NAC")
            {
                if (ctlBuscar.Text.Trim() != "")
                {
                    MemberMatch<TramiteNac> objFind = new MemberMatch<TramiteNac>();
                    objFind.FindClasses.Add(new FindClass("NumeroTramite", ctlBuscar.Text, TipoComparacion.CadenaContiene));
                    objFind.FindClasses.Add(new FindClass("DescTipoTramite", ctlBuscar.Text, TipoComparacion.CadenaContiene));
                    objFind.FindClasses.Add(new FindClass("FechaHora", ctlBuscar.Text, TipoComparacion.CadenaContiene));

                    List<TramiteNac> colFind = this.m_colTramiteNac.FindAll(objFind.Match);
                    grdAceptarExpNac.DataSource = colFind;
                    lblCant.Text = colFind.Count.ToString();
                }
                else
                {
                    grdAceptarExpNac.DataSource = m_colTramiteNac;
                    lblCant.Text = grdAceptarExpNac.RowCount.ToString();
                }
            }
        }

        private void grdAceptarExp_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int idEvento = 0;
            // RowsAdded can report a block of rows, so indexes from e.RowIndex to e.RowIndex +
            // e.RowCount - 1 are filled; RowIndex 0 with RowCount 5 covers rows 0 through 4.
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow o = grdAceptarExp.Rows[e.RowIndex + i];
                // Each row makes one remote RutaTramiteLeer call, and this repeats on every
                // rebind, including each search keystroke.
                idEvento = (int)((TramiteInm)o.DataBoundItem).IdUltimoEvento;
                RutaTramite objRuta = new RutaTramite();
                objRuta = Globales.ServicioRemoto.RutaTramiteLeer(idEvento);
                o.Cells["UsrOrigen"].Value = objRuta.NomUsrOrigen;
                o.Cells["MotEvento"].Value = objRuta.MotEventoDesc;
                o.Cells["ObsEvento"].Value = objRuta.Observaciones;
                o.Cells["AreaOrigen"].Value = objRuta.DescAreaOrigen;
                o.Cells["EstadoDesc"].Value = objRuta.EstadoDesc;
                o.Cells["EventoDesc"].Value = objRuta.EventoDesc;
            }
        }

        private void grdAceptarExpNac_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int idEvento = 0;
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow o = grdAceptarExpNac.Rows[e.RowIndex + i];
                idEvento = (int)((TramiteNac)o.DataBoundItem).IdUltimoEvento;
                RutaTramite objRuta = new RutaTramite();
                objRuta = Globales.ServicioRemoto.RutaTramiteLeer(idEvento);
                o.Cells["Usr_Origen"].Value = objRuta.NomUsrOrigen;
                o.Cells["Mot_Evento"].Value = objRuta.MotEventoDesc;
                o.Cells["Obs_Evento"].Value = objRuta.Observaciones;
                // In this grid the Area_Origen cell takes the route's DescAreaDestino.
                o.Cells["Area_Origen"].Value = objRuta.DescAreaDestino;
                o.Cells["Estado_Desc"].Value = objRuta.EstadoDesc;
                o.Cells["Evento_Desc"].Value = objRuta.EventoDesc;
            }
        }

        private void ctlTipoTramite_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F12 opens the type picker; other keys pass through untouched.
            if (e.KeyCode == Keys.F12)
            {
                FrmLista<TipoTramite> frm = new FrmLista<TipoTramite>(this.lstTipoTramite, "Lista de Trámites");
                frm.BrowseColumns.Add(new BrowseColumnClass("IdTipoTramite", "Codigo", 50, 0));
                frm.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Trámite", 300, 1));
                frm.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ctlTipoTramite.Tag = frm.Result.IdTipoTramite;
                    ctlTipoTramite.Text = frm.Result.Sigla;
                    // The description is looked up in Globales.TipoTramiteMaestro by the picked Id
                    // rather than read from the picked item.
                    ctlDesTipo.Text = Globales.TipoTramiteMaestro[frm.Result.IdTipoTramite].Descripcion;
                    // Reloads at once with the newly chosen type.
                    if (Area == "SIM-INM" || Area == "SIM-MPA")
                    {
                        listarTraInm();
                    }
                    else if (Area == "SIM-NAC")
                    {
                        listarTraNac();
                    }
                    frm.Dispose();
                }
            }
        }

        private void ctlFecIni_ValueChanged(object sender, EventArgs e)
        {
            // listarTraInm does not read the dates, so for SIM-INM and SIM-MPA a date change only
            // repeats the same query.
            if (Area == "SIM-INM" || Area == "SIM-MPA")
            {
                listarTraInm();
                ctlBuscar.Focus();
            }
            else if (Area == "SIM-NAC")
            {
                listarTraNac();
                ctlBuscar.Focus();
            }
        }

        private void ctlFecFin_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors ctlFecIni_ValueChanged for the end date.
            if (Area == "SIM-INM" || Area == "SIM-MPA")
            {
                listarTraInm();
                ctlBuscar.Focus();
            }
            else if (Area == "SIM-NAC")
            {
                listarTraNac();
                ctlBuscar.Focus();
            }
        }

        private void ctlFiltrar_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means all types: the type box is locked and CargarTodos lists without it.
            // Unchecked unlocks the box and lists by the selected type.
            if (ctlFiltrar.Checked == true)
                ctlTipoTramite.Enabled = false;
            else
                ctlTipoTramite.Enabled = true;

            if (ctlTipoTramite.Enabled == false)
            {
                CargarTodos();
            }
            else
            {
                CargarTramites();
            }
        }

        private void CargarTramites()
        {
            if (Area == "SIM-INM" || Area == "SIM-MPA")
            {
                listarTraInm();
                ctlBuscar.Focus();
            }
            else if (Area == "SIM-NAC")
            {
                listarTraNac();
                ctlBuscar.Focus();
            }
        }

        private void CargarTodos()
        {
            // Does something only for SIM-NAC; in other modules, checking the filter box reloads
            // nothing.
            if (Area == "SIM-NAC")
            {
                // Uses the same date range as listarTraNac, with no type filter.
                m_colTramiteNac = Globales.ServicioRemoto.TramiteNacListarPorUltimoTipoEventoRutaTram(Convert.ToInt32(Globales.ParametroMaestro["ID_EVENTO_ENV_FUE_NAC"]), ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1));
                cmdRecibir.Enabled = true;
                tramiteNacBindingSource.DataSource = m_colTramiteNac;
                grdAceptarExpNac.DataSource = tramiteNacBindingSource.DataSource;

                lblCant.Text = m_colTramiteNac.Count.ToString();
                if (m_colTramiteNac.Count == 0)
                {
                    MessageBox.Show("Ud. No existen Trámites para Recepcionar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmdRecibir.Enabled = false;
                }
                else            
                    ctlBuscar.Focus();
            }
        }
    }
}
