/*
 * Shows one person's migratory movement history in a grid so the user can pick the single movement
 * of the adult who accompanies a minor, then checks that pick against the minor's own movement
 * before closing with OK. The parameterised constructor stores the minor's movement data in fields
 * and loads the grid at once from the remote service; the Guid-only constructor leaves the grid
 * empty. Checkbox clicks are handled so that at most one row stays checked. Aceptar runs
 * LlamaListaAcompanante, which validates the checked row against the stored fields and, once the
 * user confirms, sets DialogResult to OK. The checked row's bound detail is left in
 * lstMotivoImpMovMig_D.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;					//Entidades
using Torbeto.Sim.Interfaz.Comun;			//Properties
using Torbeto.Sim.Negocio;					//Funciones en DLL
using System.Windows.Forms.Layout;
using Torbeto.Sim.Seguridad;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmOpcionAcompananteMovMigraCmp : Form
    {

        #region Variable

            /// <summary>
            /// Returned by DevuelveResultado and set to null when the user cancels, so a caller
            /// gets null after Cancelar.
            /// </summary>
            public AcompananteMovMigra oEntidad = new AcompananteMovMigra();

            /// <summary>
            /// uIdPersona is the person whose history is searched; the other fields below hold the
            /// minor's movement data that the chosen row is compared against.
            /// </summary>
            Guid uIdPersona = new Guid();
            string sIdItinerario = "";
            string sNroVuelo = "";
            string sNombreCompania = "";
            string sViaTransporte = "";
            string sTipoMov = "";
            string sPaisMovimiento = "";
            /// <summary>
            /// Defaults to the time of construction. The parameterised constructor overwrites it,
            /// and in the SIM-RCM module it is the reference date for the age check.
            /// </summary>
            DateTime dFechaControl = System.DateTime.Now;
            string sDependenciaDigita = "";


            /// <summary>
            /// Module and transport codes of the minor's movement. sIdModuloDigita_Env also decides
            /// which age and date rules LlamaListaAcompanante applies.
            /// </summary>
            string sIdModuloDigita_Env = "";
            string sIdViaTransporte_Env = "";
            string sTipoBusqueda = "";
            /// <summary>
            /// Compared against PADRE and MADRE when the chosen person is 14 to 17 years old.
            /// </summary>
            string sVinculoParentesco = "";
            string sItinerario = "";
            /// <summary>
            /// Holds at most one item, the bound detail of the checked row. It is cleared and
            /// refilled each time Aceptar reaches the checked row, before that row's checks run.
            /// </summary>
            public List<AcompananteMovMigraDetalle> lstMotivoImpMovMig_D = new List<AcompananteMovMigraDetalle>();


            /// <summary>
            /// Server date, read once when the form is created.
            /// </summary>
            DateTime v_fechaActual = Globales.ServicioRemoto.FechaActual();
        #endregion Variable


        #region Métodos del Formulario
            /// <summary>
            /// public FrmOpcionAcompananteMovMigraCmp
            /// </summary>
            /// <param name="uPersona"></param>
            public FrmOpcionAcompananteMovMigraCmp(Guid uPersona)
            {
                // Only stores the person id. Unlike the other constructor it does not call
                // Mostrar_Mov_Migra, so the grid stays unbound.
                InitializeComponent();
                uIdPersona = uPersona;
            }
            /// <summary>
            /// FrmOpcionAcompananteMovMigraCmp
            /// </summary>
            /// <param name="_sTipoBusqueda"></param>
            /// <param name="_sDependenciaDigita"></param>
            /// <param name="_sTipoMovimiento"></param>
            /// <param name="_sPaisMovimiento"></param>
            /// <param name="_sIdModuloDigita_Env"></param>
            /// <param name="_sIdViaTransporte_Env"></param>
            /// <param name="_dTiempoFecha"></param>
            /// <param name="_uIdParentesco"></param>
            /// <param name="_sVinculoParentesco"></param>
            public FrmOpcionAcompananteMovMigraCmp(string _sTipoBusqueda, string _sDependenciaDigita, string _sTipoMovimiento, 
                                                   string _sPaisMovimiento, string _sIdModuloDigita_Env, string _sIdViaTransporte_Env, DateTime _dTiempoFecha, Guid _uIdParentesco, string _sVinculoParentesco)
            {
                // InitializeComponent must run first so the grid exists before Mostrar_Mov_Migra
                // binds it at the end of this constructor.
                InitializeComponent();

                sTipoBusqueda = _sTipoBusqueda;
                sDependenciaDigita = _sDependenciaDigita;
                sTipoMov = _sTipoMovimiento;
                sPaisMovimiento = _sPaisMovimiento;
                sIdModuloDigita_Env = _sIdModuloDigita_Env;
                sIdViaTransporte_Env = _sIdViaTransporte_Env;
                dFechaControl = _dTiempoFecha;
                // The related person's id becomes uIdPersona, the person whose movement history is
                // searched.
                uIdPersona = _uIdParentesco;
                sVinculoParentesco = _sVinculoParentesco;

               
                // Loads the grid as part of construction, so the form is already filled when it is
                // shown.
                Mostrar_Mov_Migra();

            }

            
            /// <summary>
            /// Mostrar_Mov_Migra
            /// </summary>
            private void Mostrar_Mov_Migra()
            {

                List<AcompananteMovMigraDetalle> oLista = new List<AcompananteMovMigraDetalle>();
                // Columns are fixed by the designer and bound through DataPropertyName; without
                // this line the grid would add a column for every public property of the detail
                // type.
                dgHistorialMovMigra_D.AutoGenerateColumns = false;

                // The search filter reuses the detail entity, and its sTipo carries the search
                // type rather than a movement type.
                AcompananteMovMigraDetalle oE = new AcompananteMovMigraDetalle();

                oE.sTipo = sTipoBusqueda;
                oE.uIdPersona = uIdPersona;
                oE.sIdDependencia = sDependenciaDigita;
                oE.sTipoMov = sTipoMov;
                oE.sIdPaisMov = sPaisMovimiento;
                oE.sIdModuloDigita = sIdModuloDigita_Env;
                oE.sIdViaTransporte = sIdViaTransporte_Env;
                oE.dFechaControl = dFechaControl;

                // The returned list becomes the grid's data source, and each row's DataBoundItem
                // is later cast back to AcompananteMovMigraDetalle.
                oLista = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(oE);

                dgHistorialMovMigra_D.DataSource = oLista; 
            }

            /// <summary>
            /// LlamaListaAcompanante
            /// </summary>
            private void LlamaListaAcompanante()
            {
                // Counts the checked rows in the Sel column; exactly one is required.
                int m_sTotalBol = 0;

                #region VALIDACIONES


                if (dgHistorialMovMigra_D.Rows.Count > 0)
                {
                    //valida que solo se seleccione 1 bola, obligatoriamente
                    for (int i = 0; i < dgHistorialMovMigra_D.Rows.Count; i++)
                    {
                        // Sel has no DataPropertyName, so its cells start as null. They are set to
                        // false here so the bool cast below does not fail.
                        if (dgHistorialMovMigra_D.Rows[i].Cells["Sel"].Value == null)
                        {
                            dgHistorialMovMigra_D.Rows[i].Cells["Sel"].Value = false;
                        }

                        bool bsel_1 = (bool)dgHistorialMovMigra_D.Rows[i].Cells["Sel"].Value;

                        if (bsel_1 == true)
                        {
                            m_sTotalBol += 1;
                        } 
                    }
                }

                // Zero checked rows, or more than one, aborts with a message and leaves the form
                // open. The click handler normally keeps the count at one or less.
                if (m_sTotalBol == 0)
                {
                    MessageBox.Show("Debe Elegir un Movimiento Migratorio, recuerde que es obligatoria, Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (m_sTotalBol > 1)
                {
                    MessageBox.Show("Solo debe Elegir un Movimiento Migratorio, recuerde que es obligatoria, Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Set to 1 by any failed check. The break only leaves the row loop, so this flag
                // carries the failure out of it.
                int m_salir1 = 0;

                
                if (dgHistorialMovMigra_D.Rows.Count > 0)
                {
                    for (int i = 0; i < dgHistorialMovMigra_D.Rows.Count; i++)
                    {
                        DataGridViewRow row = dgHistorialMovMigra_D.Rows[i];//en que fila iniciará la busqueda
                        bool bsel = (bool)dgHistorialMovMigra_D.Rows[i].Cells["Sel"].Value;

                        if (bsel == true)
                        {
                            lstMotivoImpMovMig_D.Clear();
                            // The chosen row must match the minor's movement type, dependency,
                            // country, transport and module, checked in that order, and the first
                            // mismatch shows its message and stops. Only the dependency is
                            // compared after trimming, so both dependency values must be non-null.
                            lstMotivoImpMovMig_D.Add((AcompananteMovMigraDetalle)row.DataBoundItem);

                                                        
                            //El Tipo del movimiento del menor.
                            if (lstMotivoImpMovMig_D[0].sTipo != sTipoMov)
                            {
                                MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m_salir1 = 1;
                                break;
                            }

                            //La dependencia donde digita
                            if (lstMotivoImpMovMig_D[0].sIdDependencia.Trim() != sDependenciaDigita.Trim())
                            {
                                MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m_salir1 = 1;
                                break;
                            }

                            if (lstMotivoImpMovMig_D[0].sIdPaisMov != sPaisMovimiento)
                            {
                                MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m_salir1 = 1;
                                break;
                            }

                            if (lstMotivoImpMovMig_D[0].sIdViaTransporte != sIdViaTransporte_Env)
                            {
                                MessageBox.Show("La 'Vía de Transporte' es distinta al del Menor de Edad ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m_salir1 = 1;
                                break;
                            }

                            if (lstMotivoImpMovMig_D[0].sIdModuloDigita != sIdModuloDigita_Env)
                            {
                                MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m_salir1 = 1;
                                break;
                            }


                            // EDAD MINIMA 14 AÑOS EN CMP y MCM
                            if (sIdModuloDigita_Env == "SIM-CMP"  || sIdModuloDigita_Env == "SIM-MCM")
                            {
                                // For SIM-CMP and SIM-MCM the age is measured at the server's
                                // current date. For SIM-RCM, below, it is measured at the minor's
                                // control date dFechaControl.
                                DateTime dNa = lstMotivoImpMovMig_D[0].dFechaNacimiento;//fecha de nacimiento
                                int nEdadHoy = Funciones.CalcularEdad(dNa.Date, Globales.ServicioRemoto.FechaActual()); //Calcular la Edad
                            
                                // Age 13 or less always fails, 14 to 17 needs a PADRE or MADRE
                                // link, and 18 or more passes. For example, an age of 15 with any
                                // other link is rejected.
                                if (nEdadHoy <= 13) //Hasta 13 años no se vinculan
                                {
                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    m_salir1 = 1;
                                    break;
                                }

                                if (nEdadHoy >= 14 && nEdadHoy <= 17) //si el menor tiene entre 14 a 17 edad, la relación sealoque se vincule es Padre o Madre
                                {
                                    if (sVinculoParentesco != "PADRE" && sVinculoParentesco != "MADRE")
                                    {
                                        MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        m_salir1 = 1;
                                        break;
                                    }
                                }
                            }

                            //EDAD MINIMA 14 AÑOS EN RESIDENTES
                            if (sIdModuloDigita_Env == "SIM-RCM")
                            {
                                DateTime dNa = lstMotivoImpMovMig_D[0].dFechaNacimiento;//fecha de nacimiento
                                // Same age rules as above, but with dFechaControl as the reference
                                // date.
                                int nEdadHoy = Funciones.CalcularEdad(dNa.Date, dFechaControl); //Calcular la Edad
                            
                                if (nEdadHoy <= 13) //Hasta 13 años no se vinculan
                                {
                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    m_salir1 = 1;
                                    break;
                                }

                                if (nEdadHoy >= 14 && nEdadHoy <= 17) //si el menor tiene entre 14 a 17 edad, la relación sealoque se vincule es Padre o Madre
                                {
                                    if (sVinculoParentesco != "PADRE" && sVinculoParentesco != "MADRE")
                                    {
                                        MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        m_salir1 = 1;
                                        break;
                                    }
                                }
                            }

                        }
                    }
                }

                // Any failure from the row loop ends the method here, before the date rules.
                if (m_salir1 == 1)
                    return;

                #region Validaciones para CMP y MCM
                   // These extra date rules apply only to SIM-CMP and SIM-MCM.
                   if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                   {
                        // Early sentinel that the first row's date replaces.
                        DateTime dMaxFecha = Convert.ToDateTime("1900/01/01");
                        string m_sIdModuloDigita = "";
                        string m_sTipoMov = "";
                        int m_BuscaResidente = 0;



                        //Busca la máxima fecha 
                            for (int i = 0; i < dgHistorialMovMigra_D.Rows.Count; i++)
                            {
                                // Walks every row, not only the checked one. dMaxFecha ends as the
                                // latest dFechaControlB, while m_sIdModuloDigita and m_sTipoMov
                                // take each row's values in turn. Cells are read by column Name,
                                // and the casts need the bound values to be DateTime and string.
                                if (i == 0)
                                {
                                    dMaxFecha = (DateTime)dgHistorialMovMigra_D.Rows[i].Cells["dFechaControlB"].Value; 
                                    m_sIdModuloDigita = (string)dgHistorialMovMigra_D.Rows[i].Cells["sIdModuloDigitaB"].Value;
                                    m_sTipoMov = (string)dgHistorialMovMigra_D.Rows[i].Cells["sTipoB"].Value;//*
                                }
                                else
                                {
                                    if ((DateTime)dgHistorialMovMigra_D.Rows[i].Cells["dFechaControlB"].Value >= dMaxFecha)
                                    {
                                        dMaxFecha = (DateTime)dgHistorialMovMigra_D.Rows[i].Cells["dFechaControlB"].Value;
                                    }

                                    m_sIdModuloDigita = (string)dgHistorialMovMigra_D.Rows[i].Cells["sIdModuloDigitaB"].Value;
                                    m_sTipoMov = (string)dgHistorialMovMigra_D.Rows[i].Cells["sTipoB"].Value;//*
                                }

                                //VALIDACION REAL
                                if (m_sIdModuloDigita == "SIM-RCM" && m_BuscaResidente == 0 && m_sTipoMov == sTipoMov)
                                {
                                    // m_BuscaResidente becomes 1 if any row was entered in SIM-RCM
                                    // with the minor's movement type, and such a row lifts the
                                    // latest-movement rule below.
                                    m_BuscaResidente = 1;
                                }

                            }


                        // Without such a row, the checked movement must be the latest in the
                        // history. If the rows span two days and the user picks the earlier one,
                        // dMaxFecha is greater than the chosen date and the pick is rejected;
                        // equal dates pass.
                        if (m_BuscaResidente == 0)
                        {
                            
                            DateTime dFechaUltimoMovMigrRes = Convert.ToDateTime("1900/01/01");

                            //Busca la fecha del movimiento marcado
                            for (int i = 0; i < dgHistorialMovMigra_D.Rows.Count; i++)
                            {
                                if (dgHistorialMovMigra_D.Rows[i].Cells["Sel"].Value == null)
                                {
                                    dgHistorialMovMigra_D.Rows[i].Cells["Sel"].Value = false;
                                }

                                bool bsel = (bool)dgHistorialMovMigra_D.Rows[i].Cells["Sel"].Value;

                                if (bsel == true)
                                {
                                    // Only the first checked row is used; the count check above
                                    // has already ensured there is exactly one.
                                    dFechaUltimoMovMigrRes = (DateTime)dgHistorialMovMigra_D.Rows[i].Cells["dFechaControlB"].Value;
                                    break; //sale al encontrar el marcado
                                }
                            }

                            //Valida si la fecha máxima es mayor a la del marcado, 
                            //entonces dará el msj, de que la fecha elegida es incorrecta.
                            if (dMaxFecha > dFechaUltimoMovMigrRes)
                            {
                                MessageBox.Show("La Fecha elegida es menor al último movimiento migratorio de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }




                        // Elapsed minutes from the chosen movement's control date to the server's
                        // current time. Convert.ToInt32 rounds TotalMinutes to a whole minute.
                        DateTime dFactual = Globales.ServicioRemoto.FechaActual();
                        DateTime dFechaAnt = lstMotivoImpMovMig_D[0].dFechaControl;
                        TimeSpan dMiNutos = dFactual.Subtract(dFechaAnt);
                        int m_MinTranscurso = Convert.ToInt32(dMiNutos.TotalMinutes);


                    

                        //CASO 1: Valida mismo día, del menor a la hora en que se vinculará
                        if (dFactual.Date == dFechaAnt.Date)
                        {
                            // On the same calendar day or the next one, up to 300 minutes are
                            // allowed. A control at 23:00 with now at 02:30 the next day gives 210
                            // and passes; a control at 08:00 with now at 14:00 the same day gives
                            // 360 and fails.
                            if (m_MinTranscurso > 300)
                            {
                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m_salir1 = 1;
                                return;
                            }
                        }
                        else
                        {
                            //CASO 2: Valida que sea mayor al día siguiente, del menor a la hora en que se vinculará
                            if (dFactual.Date == dFechaAnt.Date.AddDays(1))
                            {
                                if (m_MinTranscurso > 300)
                                {
                                    MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    m_salir1 = 1;
                                    return;
                                }

                            }
                            else
                            {
                                // Any other day, earlier or later than those two, is rejected
                                // outright.
                                MessageBox.Show("Vuelva a Elegir la fecha.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                m_salir1 = 1;
                                return;
                            }

                        }

                   }
                #endregion Validaciones para CMP y MCM

                #endregion Validaciones

                // Reached only when every check has passed, and the user still has to confirm.
                if (m_salir1 == 1)
                    return;


                if (m_salir1 == 0)
                {

                    if (MessageBox.Show("¿Desea seleccionar el Movimiento Migratorio marcado?",
                        "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Setting DialogResult lets the caller of ShowDialog see OK. Answering No
                        // leaves the form open with the row still checked.
                        DialogResult = DialogResult.OK;
                        Close();
                    }

                }

            }
        #endregion Métodos del Formulario

        #region Devolver Parámetros

            /// <summary>
            /// DevuelveResultado
            /// </summary>
            /// <returns></returns>
            public AcompananteMovMigra DevuelveResultado()
            {
                // Returns oEntidad as it stands: null after Cancelar, otherwise the instance
                // created with the form.
                return oEntidad;
            }

        #endregion

        #region Load - Eventos Formulario

            /// <summary>
            /// btnCancelar_Click
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void btnCancelar_Click(object sender, EventArgs e)
            {
                // Cleared first so DevuelveResultado reports no selection. The designer also gives
                // this button DialogResult.Cancel.
                oEntidad = null;
                Funciones.CerrarFormulario(this);
            }

            /// <summary>
            /// btnAceptar_Click
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void btnAceptar_Click(object sender, EventArgs e)
            {
               LlamaListaAcompanante();
            }

            /// <summary>
            /// dgHistorialMovMigra_D_CellContentClick
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void dgHistorialMovMigra_D_CellContentClick(object sender, DataGridViewCellEventArgs e)
            {
                // The Sel column is read-only in the designer, so a click does not toggle it; this
                // handler does, and it keeps at most one row checked. Header clicks have RowIndex
                // -1 and are ignored.
                if (e.RowIndex >= 0 && dgHistorialMovMigra_D.Columns[e.ColumnIndex].Name == "Sel")
                {
                    if (dgHistorialMovMigra_D.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        dgHistorialMovMigra_D.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    }
                    // v_selec is the value the cell should take after this click.
                    bool v_selec = !(bool)dgHistorialMovMigra_D.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                    if (dgHistorialMovMigra_D.Rows.Count > 0)
                    {
                        if (dgHistorialMovMigra_D.Columns[e.ColumnIndex].Name == "Sel")
                        {
                            if (v_selec)
                            {
                                // Checking a row first unchecks every row, so checking row 3 while
                                // row 1 is checked leaves only row 3 checked.
                                DesHabilitarTodo();
                                dgHistorialMovMigra_D.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                return;
                            }
                        }

                        if (dgHistorialMovMigra_D.Columns[e.ColumnIndex].Name == "Sel" && v_selec == false)
                        {
                            // Unchecking just clears this cell, and afterwards no row is checked.
                            dgHistorialMovMigra_D.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        }
                    }
                }
            }

            /// <summary>
            /// DesHabilitarTodo
            /// </summary>
            private void DesHabilitarTodo()
            {
                // Cells[2] is the Sel column by position, the third column added in the designer;
                // reordering the columns would make this clear a different column.
                for (int i = 0; i < dgHistorialMovMigra_D.Rows.Count; i++)
                {
                    dgHistorialMovMigra_D.Rows[i].Cells[2].Value = false;
                }

            }

        #endregion

    }
}
