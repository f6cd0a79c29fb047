/*
 * Lets the secretary's list form pick a procedure type, run a quick text search over its grids,
 * and forward a procedure to the remote SIGE service. Choosing a type, either from the F12 picker
 * or by typing its abbreviation, puts the type id in ctlTipoTramite.Tag and the description in
 * ctlDesTipo, then calls CargarTramites to reload. The quick search filters m_colExpedientes when
 * m_tipo is "R" and the expediente grid is visible, and otherwise filters m_colTramiteInm when the
 * procedure grid is visible; empty text restores the whole collection. derivarwssige reads office
 * and route parameters through ServicioRemoto, calls derivarDocumento and stores the returned
 * value with TramiteActualizaNroSige.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmListaSecretaria : Form
    {
        private void ctlTipoTramite_KeyDown(object sender, KeyEventArgs e)
        {
            
            // Only F12 opens the modal picker; other keys pass through untouched.
            if (e.KeyCode == Keys.F12)
            {
                // The picker lists m_colTipoTramite, and its Result is the chosen TipoTramite.
                FrmLista<TipoTramite> frmListaTipoTramite = new FrmLista<TipoTramite>(this.m_colTipoTramite, "Lista de Trámites");
                frmListaTipoTramite.BrowseColumns.Add(new BrowseColumnClass("IdTipoTramite", "Codigo", 50, 0));
                frmListaTipoTramite.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Trámite", 300, 1));
                frmListaTipoTramite.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                
                if (frmListaTipoTramite.ShowDialog() == DialogResult.OK)
                {
                    this.ctlTipoTramite.Tag = frmListaTipoTramite.Result.IdTipoTramite;
                    // Assigning Text can also raise ctlTipoTramite_TextChanged, which runs the
                    // sigla lookup again on the value just set.
                    this.ctlTipoTramite.Text = frmListaTipoTramite.Result.Sigla;
                    // The description is read from the global TipoTramiteMaestro table, indexed by
                    // the chosen id, not from the picked item itself.
                    this.ctlDesTipo.Text = Comun.Globales.TipoTramiteMaestro[frmListaTipoTramite.Result.IdTipoTramite].Descripcion;
               
                    CargarTramites();
                    frmListaTipoTramite.Dispose();
                }            
            }
        }
        private void ctlTipoTramite_TextChanged(object sender, EventArgs e)
        {
            if (this.ctlTipoTramite.Text != "")
            {
                MemberMatch<TipoTramite> cTipoTramite = new MemberMatch<TipoTramite>();
                // The typed text is padded to three characters before an exact Igual comparison,
                // so typing "AB" searches for "AB ".
                cTipoTramite.FindClasses.Add(new FindClass("Sigla", this.ctlTipoTramite.Text.PadRight(3,' '), TipoComparacion.Igual));
                TipoTramite foundTipoTramite = this.m_colTipoTramite.Find(cTipoTramite.Match);

                if (foundTipoTramite != null)
                {
                    this.ctlTipoTramite.Tag = foundTipoTramite.IdTipoTramite;
                    // Writing back the stored sigla keeps the text box in step with the matched
                    // record.
                    this.ctlTipoTramite.Text = foundTipoTramite.Sigla;
                    this.ctlDesTipo.Text = foundTipoTramite.Descripcion;
                    
                    CargarTramites();
                }
                else    //No existe tipo tramite
                {
                    // With no match the typed text stays, but Tag and the description are cleared
                    // so no stale type id remains.
                    this.ctlTipoTramite.Tag = "";
                    this.ctlDesTipo.Text = "";
                }
            }
            else
            {
                this.ctlTipoTramite.Text = "";
                this.ctlDesTipo.Text = "";
             }
        }
        private void ctlTipoTramite_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the box empty means all types, so ctlFiltrar is checked and the box is
            // disabled.
            if (this.ctlTipoTramite.Text == "")//Todos los tramites
            {
                this.ctlFiltrar.Checked = true;
                this.ctlTipoTramite.Enabled = false;
            }
        }

        private void ctlRecepcionar_CheckedChanged(object sender, EventArgs e)
        {
            

        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            // The emptiness test trims the text, but the filters below use the raw text, so
            // surrounding spaces stay part of the search value.
            if (this.ctlBusquedaRapida.Text.Trim() != "")
            {
                // The expediente branch returns at once, so the procedure branch never runs in the
                // same click.
                if (m_tipo == "R" && ctlTablaExpedientes.Visible == true)
                {
                    MemberMatch<Expediente> mexp = new MemberMatch<Expediente>();
                    // Each FindClass is a contains comparison of the same search text against a
                    // different property; how they combine is decided by MemberMatch.Match.
                    mexp.FindClasses.Add(new FindClass("NumeroTramite", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    mexp.FindClasses.Add(new FindClass("DescripcionTipoTramite", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    List<Expediente> found = this.m_colExpedientes.FindAll(mexp.Match);
                    // The grid is bound to the filtered list, so m_colExpedientes itself is left
                    // intact for restoring later.
                    this.expedienteBindingSource.DataSource = found;
                    return;
                }
            
                if (m_tipo != "R" && ctlTablaTramites.Visible == true)
                {
                    //Actualizar Grilla por el valor del Combo BUSQUEDA 
                    MemberMatch<TramiteInm> mTramite = new MemberMatch<TramiteInm>();
                    mTramite.FindClasses.Add(new FindClass("NumeroTramite", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    mTramite.FindClasses.Add(new FindClass("DescTipoTramite", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    // IdAreaActual is also searched as text with the same contains comparison.
                    mTramite.FindClasses.Add(new FindClass("IdAreaActual", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    List<TramiteInm> found = this.m_colTramiteInm.FindAll(mTramite.Match);
                    TramiteInmBindingSource.DataSource = found;
                    // When nothing matches, the person grid is unbound as well, so it does not
                    // keep showing data for a procedure that is no longer listed.
                    if (found.Count == 0)
                        PersonaBindingSource.DataSource = null;
                }
            }
            else //Vuelve a llenar la tabla segun lo seleccionado
            {
                // m_tipo equal or not equal to "R" covers every value, so exactly one collection
                // is rebound.
                if (m_tipo == "R")
                {
                    this.expedienteBindingSource.DataSource = this.m_colExpedientes;
                }

                if (m_tipo != "R")
                {
                    TramiteInmBindingSource.DataSource = this.m_colTramiteInm;
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void ctlTramite_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs the same search as button1_Click when the box loses focus, so tabbing out filters
        /// without a click.
        /// </summary>
        private void ctlBusquedaRapida_Validating(object sender, CancelEventArgs e)
        {
            if (this.ctlBusquedaRapida.Text.Trim() != "")
            {
                if (m_tipo == "R" && ctlTablaExpedientes.Visible == true)
                {
                    MemberMatch<Expediente> mexp = new MemberMatch<Expediente>();
                    mexp.FindClasses.Add(new FindClass("NumeroTramite", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    mexp.FindClasses.Add(new FindClass("DescripcionTipoTramite", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    List<Expediente> found = this.m_colExpedientes.FindAll(mexp.Match);
                    this.expedienteBindingSource.DataSource = found;
                    return;
                }

                if (m_tipo != "R" && ctlTablaTramites.Visible == true)
                {
                    //Actualizar Grilla por el valor del Combo BUSQUEDA 
                    MemberMatch<TramiteInm> mTramite = new MemberMatch<TramiteInm>();
                    mTramite.FindClasses.Add(new FindClass("NumeroTramite", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    mTramite.FindClasses.Add(new FindClass("DescTipoTramite", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    mTramite.FindClasses.Add(new FindClass("IdAreaActual", this.ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    List<TramiteInm> found = this.m_colTramiteInm.FindAll(mTramite.Match);
                    TramiteInmBindingSource.DataSource = found;
                    if (found.Count == 0)
                        PersonaBindingSource.DataSource = null;
                }
            }
            else //Vuelve a llenar la tabla segun lo seleccionado
            {
                if (m_tipo == "R")
                {
                    this.expedienteBindingSource.DataSource = this.m_colExpedientes;
                }

                if (m_tipo != "R")
                {
                    TramiteInmBindingSource.DataSource = this.m_colTramiteInm;
                }
            }
        }

        private void ctlTodos_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Forwards the procedure numerotramite through the SIGE web service; ietap selects the
        /// stage used to find its SIGE record.
        /// </summary>
        private void derivarwssige(string numerotramite, int ietap)
        {
            try
            {
                // Nothing happens unless the remote parameter SIGETRAMITE reads "1".
                if (Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1")
                {
                    // A parameter that is not numeric makes Convert.ToInt32 throw, which ends in
                    // the catch below without calling the service.
                    int ioficinaorigen = Convert.ToInt32(Comun.Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
                    int ioficinadestino = Convert.ToInt32(Comun.Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    int isecretaria = Convert.ToInt32(Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                    int idireccionmigraciones= Convert.ToInt32(Comun.Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));

                    // The request carries one folio entry with value 1 and one route slot.
                    int[] id_foliosruta = new int[1];
                    id_foliosruta[0] = 1;

                    int tam = 1;
                    String[] idRuta = new string[tam];

                    int iEtapa = 0;
                    // Stage 12 is kept as is, and any other value becomes 11; for example ietap 5
                    // searches with stage 11.
                    if (ietap != 12)
                    {
                        iEtapa = 11;
                    }
                    
                    if (ietap == 12)
                    {
                        iEtapa = 12;
                    }

                    // The SIGE record is kept in the field m_tramiteSige and supplies the route id
                    // and the login used below.
                    m_tramiteSige = Comun.Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(numerotramite, iEtapa);

                    // A route id of 0 means there is no route to forward along, so the call is
                    // skipped and only a console line is written.
                    if (m_tramiteSige.IdRutaSige == 0)
                    {
                        Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                    }
                    else
                    {
                        // A non-empty id_ruta_mov1 takes precedence over the route id from the
                        // SIGE record.
                        if (id_ruta_mov1 != "" && id_ruta_mov1 != null)
                        {
                            idRuta[0] = id_ruta_mov1;
                        }
                        else
                        {
                            idRuta[0] = Convert.ToString(m_tramiteSige.IdRutaSige);
                        }
                        Comun.wssige.wssige oOW = new Comun.wssige.wssige();
                        Console.WriteLine("Service creado---------- DerivarDocumento ------------------");

                        string varFecha = Convert.ToString(m_fechaActual);
                        Comun.wssige.derivarDocumento oDERW = new Comun.wssige.derivarDocumento();
                        oDERW.id_accion = "1";
                        oDERW.id_foliosruta = id_foliosruta;
                        // The origin is the secretary's office and the destination is the
                        // immigration direction, both read above from parameters.
                        oDERW.id_oficinaorigen = isecretaria;
                        // Each Specified flag is set so the generated proxy sends the matching
                        // optional value; without it that value would be left out of the request.
                        oDERW.id_oficinaorigenSpecified = true;
                        oDERW.id_ofiicnadestino = idireccionmigraciones;
                        oDERW.id_ofiicnadestinoSpecified = true;
                        // sloginsige must hold a numeric user id, or the conversion throws.
                        oDERW.id_usuarioorigen = Convert.ToInt32(m_tramiteSige.sloginsige);
                        oDERW.id_usuarioorigenSpecified = true;
                        oDERW.idRuta = idRuta;
                        oDERW.observaciones = "Trámite Asociado";
                        oDERW.TF = 0;
                        oDERW.TFSpecified = true;
                        
                        Comun.wssige.derivarDocumentoResponse oDERD = oOW.derivarDocumento(oDERW);

                        Console.WriteLine("[FECHA] " + varFecha);
                        Console.WriteLine(" filas afectadas : " + oDERD.@return);
                        // The service return is parsed as an int and stored against the procedure
                        // number along with the fixed "-1" argument.
                        int irpt = Convert.ToInt32(oDERD.@return);
                        Comun.Globales.ServicioRemoto.TramiteActualizaNroSige(numerotramite, "-1" , irpt);
                    }

                }
            }
            catch (Exception e)
            {
                // Every failure, whether from parsing, a service fault or the update, is only
                // written to the console; the caller is not told.
                Console.WriteLine("Exception atrapada....{0}", e);
            }
        }//fin

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Reloads the procedures and moves focus to the quick search box so the user can type
            // at once.
            CargarTramites();
            this.ctlBusquedaRapida.Focus();
        }


    }
}
