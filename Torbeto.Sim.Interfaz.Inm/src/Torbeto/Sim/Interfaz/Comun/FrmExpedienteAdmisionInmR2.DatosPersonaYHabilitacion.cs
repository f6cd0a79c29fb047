/*
 * Loads the applicant's personal data and the requirements grid of an immigration-procedure file
 * form, collects the checked requirement rows for saving, and switches panels on or off and clears
 * them. FiltrarMaestros fills the master-data combos and seeds ctlTipoTramite.Tag with an int
 * procedure-type id. CargarReq reads that Tag to build `lista`, binds it to gridTodos and marks
 * rows from List_requisito. grabar and ActuailzarTramite then read the same grid rows back. Most
 * state lives in form fields shared with the rest of the class (m_persona, m_expediente, lista,
 * List_requisito), and every data access goes through Globales.ServicioRemoto.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Newtonsoft.Json;
using Torbeto.Sim.Comun;
using System.Linq;
using System.Timers;
using Timer = System.Windows.Forms.Timer;
using Torbeto.Sim.Entidad;


namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// Counts the requirement rows whose selection cell holds 1. Only when every row is
        /// selected and the procedure type's Tipo is "I" does it flag the procedure's requirements
        /// as complete on the remote service. An empty grid also satisfies the count test (0 == 0),
        /// so the update is still sent for a type "I" procedure.
        /// </summary>
        private void ActuailzarTramite()
        {

            int cantInhabilitado = 0;
            //Si solo le faltan docs adjuntos agregaos en la recepcion se actualiza el campo requisitoscompletos del TramiteInm         
            TipoTramite trmTipo = Globales.ServicioRemoto.TipoTramiteLeer((int)ctlTipoTramite.Tag);

            for (int i = 0; i < gridTodos.Rows.Count; i++)
            {
                // Both int 1 and string "1" count as selected, because the cell may hold either
                // form; CargarReq and grabar write the int. Any other value, such as boolean true
                // or 0, leaves the row uncounted.
                if ((gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals(1) || gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals("1")))
                {
                    cantInhabilitado++;
                }

            }
            // Requires an exact match with the row count. For example, 5 selected rows out of 5
            // triggers the update, while 4 out of 5 leaves the procedure untouched.
            if (cantInhabilitado == gridTodos.Rows.Count)
            {
                if (trmTipo.Tipo == "I")
                {
                    Globales.ServicioRemoto.TramiteInmActualizarRequisitosCompleto(m_expediente.NumeroTramite, true);
                }
            }
        }
        /// <summary>
        /// Cargar Datos al Grupo de Datos Personales(Titular)
        /// </summary>
        private void CargarDatosPersona()
        {            

           // Reused further down to hold the person's last approved procedure when the exemption
           // check runs.
           List<TramiteInm> lstTramiteInm = new List<TramiteInm>();
            try
            {
                // Nothing is filled when no person is loaded. Any exception in the body goes to
                // SimException.LanzarError at the end, so a failing lookup stops the controls that
                // come after it from being filled.
                if (m_persona != null)
                {
                    
                    ctlApellidoPaterno.Text = m_persona.ApellidoPaterno;
    
                    ctlApellidoMaterno.Text = m_persona.ApellidoMaterno;
  
                    ctlNombres.Text = m_persona.Nombre;

                    // Any Sexo value other than "F", including null or empty, is shown as "M" /
                    // "Masculino".
                    ctlSexo.Text = (m_persona.Sexo == "F") ? "F" : "M"; ;
                    
                    lblDescSexo.Text = (m_persona.Sexo == "F") ? "Femenino" : "Masculino";

                   // Both the code and the description of the migratory quality are looked up in
                   // the master by the person's IdCalidad, so that id must be present in the
                   // master.
                   cmdCalMigDes.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                    
                    // The code box gets the country's IdPais and the description box gets the
                    // Nacionalidad text of the same entry, both keyed by the person's nationality
                    // country id.
                    ctlLugarNacimiento.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais;
                    
                    ctlLugarNacimientoDescripcion.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;

                    //Cargar los datos de la Calidad Migratoria Actual
                    
                    cmdCalMigId.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                    cmdCalMigDes.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();

                    //20230403 - Exonerar Tramite de cambio de vulnerable a otra calidad migratoria si no corresponde SIMBioR2
                    if ((int)ctlTipoTramite.Tag == 62 || (int)ctlTipoTramite.Tag == 118)
                    {
                        // The payment-exemption box is re-evaluated only for procedure-type ids 62
                        // or 118, and only when the current operator has the
                        // REG_TRAM_INM_VULNERABLES permission. In every other case its checked and
                        // enabled state is left as it was.
                        if (Funciones.VerificaPermisoUsuario(((Operador)(Globales.UsuarioActual)).IdOperador, "REG_TRAM_INM_VULNERABLES", false, true))
                        {
                            lstTramiteInm = new List<TramiteInm>();
                            CambioCalMig cambioCalMig = new CambioCalMig();

                            string sSigla = "";

                            // When the person has an approved procedure of type id 58, the sigla
                            // of the quality requested in that procedure's change record is
                            // validated. Otherwise the sigla of the current quality already shown
                            // in cmdCalMigId is used.
                            lstTramiteInm = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_persona.IdPersona, 58);
                            if (lstTramiteInm.Count > 0)
                            {
                                cambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(lstTramiteInm[0].NumeroTramite, true);
                                sSigla = Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalSolicitada].Sigla;

                            } else
                            {
                                sSigla = cmdCalMigId.Text.Trim();
                            }

                            // A remote result of 0 unchecks and locks the exemption box. Any other
                            // result only enables it and keeps whatever checked state it had.
                            if (Globales.ServicioRemoto.ValidarExoPagTramVulnerCalidadMigratoria(sSigla) == 0)
                            {
                                ctlExonerarDerechoPago.Checked = false;
                                ctlExonerarDerechoPago.Enabled = false;
                            } 
                            else
                            {
                                ctlExonerarDerechoPago.Enabled = true;
                            }
                        }
                    }

                    //Cargar el Pasaporte
                    m_movmigraLista = new List<MovMigra>();

                    // Only the most recent movement is requested. When one exists, its full record
                    // is read by id so that its NumeroDoc can serve as a passport fallback below.
                    m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                    MovMigra m_movmigra;
                    String IdMovMigraTop;

                    if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                    {
                        IdMovMigraTop = m_movmigraLista[0].IdMovMigratorio;
                        m_movmigra = Globales.ServicioRemoto.MovMigraLeer(IdMovMigraTop);
                    }
                    else
                    {
                        m_movmigra = null;
                    }

                    // The passport number is chosen in stages: the person's active "PAS" document
                    // first, then the latest movement's document number, then UltimoPasaporte,
                    // then another active document, and a dash placeholder last.
                    List<DocPersona> lstTipoDocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
               
                    if (lstTipoDocPersona != null && lstTipoDocPersona.Count > 0) 
                    {
                        // Each active "PAS" document overwrites the box, so with several of them
                        // the last one in list order wins.
                        foreach (DocPersona doc in lstTipoDocPersona)
                        {
                            if (doc.IdDocumento == "PAS" && doc.Activo == true)
                            {
                                cmdPasaporte.Text = doc.Numero;
                            }
                        }
                        // Applies when no active passport was found. For example, with no movement
                        // and an empty UltimoPasaporte, the box first becomes "-----" so that the
                        // next step can replace it.
                        if (cmdPasaporte.Text == null || cmdPasaporte.Text == "" || cmdPasaporte.Text == "-----")
                        {
                            if (m_movmigra != null)
                            {                               
                                cmdPasaporte.Text = m_movmigra.NumeroDoc;
                            }
                            else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                            {
                                cmdPasaporte.Text = m_persona.UltimoPasaporte;
                            }
                            else
                            {
                                cmdPasaporte.Text = "-----";
                            }
                        }
                        // Reached when the box still shows nothing useful, for instance when the
                        // movement's NumeroDoc was empty. The last active non-passport document in
                        // list order then supplies the number.
                        if (cmdPasaporte.Text == null || cmdPasaporte.Text == "" || cmdPasaporte.Text == "-----")
                        {
                            foreach (DocPersona doc in lstTipoDocPersona) 
                            {                               
                                if (doc.IdDocumento != "PAS" && doc.Activo == true)
                                {
                                    cmdPasaporte.Text = doc.Numero;
                                }                                
                            }
                        }
                    }
                    else
                    {
                        // The person has no documents at all, so only the movement and
                        // UltimoPasaporte can fill the box before the placeholder is used.
                        if (m_movmigra != null)
                        {
                            cmdPasaporte.Text = m_movmigra.NumeroDoc;
                        }
                        else if(m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                        {
                            cmdPasaporte.Text = m_persona.UltimoPasaporte;
                        }
                        else
                        {
                            cmdPasaporte.Text = "------";
                        }
                    }

                    //Fecha de Nacimiento

                    ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToString("dd/MM/yyyy");

                    DateTime FechaNac;
                    DateTime FechaHoy;
                    // Age is measured against the date returned by the remote service, with the
                    // time part removed, not against the local clock.
                    FechaHoy = Globales.ServicioRemoto.FechaActual().Date;

                    // The dd/MM/yyyy text is parsed with the current culture. If that fails, the
                    // box is rewritten month-first and parsed again. For example, 25/12/1990 under
                    // a month-first culture becomes 12/25/1990.
                    try
                    {
                        FechaNac = Convert.ToDateTime(ctlBenFechaNac.Text);
                    }
                    catch (Exception)
                    {
                        ctlBenFechaNac.Text = String.Format("{0:MM/dd/yyyy}", m_persona.FechaNacimiento);
                        FechaNac = Convert.ToDateTime(ctlBenFechaNac.Text);
                    }

                    // The age boxes are updated only when the text in the box parses. Otherwise
                    // they keep their previous contents, and txtEdad is still read below.
                    if (DateTime.TryParse(ctlBenFechaNac.Text, out FechaNac))
                    {
                        int iresult;
                        iresult = Funciones.CalcularEdad(FechaNac, FechaHoy);

                        // An age of 0 or less shows as zero. txtEdad gets a bare "0" so that the
                        // Convert.ToInt32 below can parse it, while ctlEdad gets a padded " 0 ".
                        if (iresult > 0)
                        {
                            ctlEdad.Text = iresult.ToString();
                            txtEdad.Text = iresult.ToString();
                        }
                        else
                        {
                            ctlEdad.Text = " 0 ";
                            txtEdad.Text = "0";
                        }
                    }

                    // El representante es obligatorio para menores de edad en estos tramites.
                    if (((int)ctlTipoTramite.Tag == 58 || (int)ctlTipoTramite.Tag == 113 || (int)ctlTipoTramite.Tag == 126) && Convert.ToInt32(txtEdad.Text) < 18)
                    {
                        // Set for procedure-type ids 58, 113 or 126 when txtEdad holds an age
                        // under 18. If txtEdad is not an integer, the conversion throws and the
                        // outer catch reports it.
                        grupoGarRep.Text = "Representante - Obligatorio";
                    }
                    else
                    {
                        grupoGarRep.Text = "Representante - Opcional";
                    }



                }
            }
            catch (Exception ex)
            {
                // Every failure in this method ends here, including failed remote calls and failed
                // master lookups.
                SimException.LanzarError(ex);
            }
        }


        /// <summary>
        /// Cargar los requisitos que se necesitan para este expediente
        /// </summary>
        private void CargarReq()
        {
            List<DocumentoAdjunto> m_Lista = new List<DocumentoAdjunto>();

            // `lista` is rebuilt on each call and becomes the grid's data source, so grid row i
            // corresponds to lista[i]. The marking loops below depend on that correspondence.
            lista = new List<DocumentoAdjunto>();

            // The type is read with the Tag as it stands before the region below, which may
            // replace the Tag.
            TipoTramite trmTipo = Globales.ServicioRemoto.TipoTramiteLeer((int)ctlTipoTramite.Tag);

            #region Validar el Tag (Tipo Tramite)

            // With a procedure number shown, the Tag becomes the IdTipoTramite of the stored
            // procedure when the type is "I" with a nonzero Tag, or when the type is unknown. A
            // null or zero Tag becomes 0, and type "T" keeps a nonzero Tag. With no number, the
            // Tag is zeroed only when the type is unknown. For example, Tag 62, a shown number and
            // type "I" give the stored procedure's type id.
            if (lblNumTram.Text.Length > 0)
            {
                if (trmTipo != null)
                {
                    if (trmTipo.Tipo == "T")
                    {
                        // The null test comes first, so a null Tag never reaches the int cast.
                        if (ctlTipoTramite.Tag == null || (int)ctlTipoTramite.Tag == 0)
                        {
                            ctlTipoTramite.Tag = 0;
                        }
                    }
                    else if (trmTipo.Tipo == "I")
                    {
                        if (ctlTipoTramite.Tag == null || (int)ctlTipoTramite.Tag == 0)
                        {
                            ctlTipoTramite.Tag = 0;
                        }
                        else if (ctlTipoTramite.Tag != null && (int)ctlTipoTramite.Tag != 0)
                        {
                            if (lblNumTram.Text.Length > 0)
                            {
                                m_tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);

                                ctlTipoTramite.Tag = m_tramiteInm2.IdTipoTramite;
                            }
                            else
                            {
                                ctlTipoTramite.Tag = 0;
                            }
                        }
                    }
                }
                else if (lblNumTram.Text.Length > 0)
                {
                    m_tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);

                    ctlTipoTramite.Tag = m_tramiteInm2.IdTipoTramite;
                }
                else
                {
                    ctlTipoTramite.Tag = 0;
                }

            }
            else if (trmTipo == null)
            {
                ctlTipoTramite.Tag = 0;
            }

            #endregion

            // Two requirement sets are loaded: the general requirements of the type, and those of
            // the type combined with the migratory quality. The quality id comes from
            // ctlCalMig.Tag, or is 1 when ctlCalMig shows no text.
            colReqObligatorio = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramite((int)ctlTipoTramite.Tag);

            colReqOblCal = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramiteCalidad((int)ctlTipoTramite.Tag, (ctlCalMig.Text == "" ? 1 : Convert.ToInt32(ctlCalMig.Tag)));

            foreach (ReqTramite req in colReqObligatorio)
            {
                // Each requirement becomes an active attachment with document code "NNN", an empty
                // number and the current operator. The expediente and procedure numbers are empty
                // strings when no expediente is loaded. General requirements are added first and
                // quality ones after them, which fixes the row order.
                DocumentoAdjunto doc = new DocumentoAdjunto(m_expediente != null ? m_expediente.NumeroExpediente : "", m_expediente != null ? m_expediente.NumeroTramite : "", new Nullable<int>(req.IdRequisito), "NNN", "", ((Operador)(Globales.UsuarioActual)).IdOperador);
                doc.Activo = true;
                doc.DescRequisito = req.Requisito;
                doc.DescDocumento = "";

                lista.Add(doc);
            }

            foreach (ReqTramiteCalidad req in colReqOblCal)
            {
                DocumentoAdjunto doc = new DocumentoAdjunto(m_expediente != null ? m_expediente.NumeroExpediente : "", m_expediente != null ? m_expediente.NumeroTramite : "", new Nullable<int>(req.IdRequisito), "NNN", "", ((Operador)(Globales.UsuarioActual)).IdOperador);
                doc.Activo = true;
                doc.DescRequisito = req.DescRequisito;
                doc.DescDocumento = "";

                lista.Add(doc);
            }

            documentoAdjuntoBindingSource.DataSource = lista;

            gridTodos.DataSource = documentoAdjuntoBindingSource.DataSource;
            // Shows the number of requirement rows in the grid.
            lblCant.Text = Convert.ToString(gridTodos.RowCount);

            #region Validar requisitos

            // List_requisito holds documents already attached to the expediente. When it has any,
            // matching rows are checked and filled from them, and mandatory rows are flagged.
            if (List_requisito != null && List_requisito.Count != 0)
            {

                for (int ireq = 0; ireq < gridTodos.Rows.Count; ireq++)
                {
                    DataGridViewRow row = gridTodos.Rows[ireq];
                    // The row's requirement id comes from the list entry at the same index, or
                    // null when the index is beyond the list.
                    int? idReqFila = ireq < lista.Count ? lista[ireq].IdRequisito : (int?)null;
                    // Each row is compared only with the general requirement it came from. Its
                    // Obligatorio flag marks that row mandatory, and a match copies the attached
                    // document into that row.
                    foreach (ReqTramite reqTramite in colReqObligatorio)
                    {
                        if (reqTramite.IdRequisito != idReqFila) continue;
                        foreach (DocumentoAdjunto docAdjunto in List_requisito)
                        {
                            // The mandatory flag is set on the first pass of the inner loop,
                            // whether or not any attached document matches.
                            if (reqTramite.Obligatorio == true)
                            {
                                row.Cells["Obl"].Value = 1;
                            }

                            // A match needs equal non-null requirement ids. Cells 0 and 10 are
                            // addressed by position, so reordering the grid columns changes which
                            // fields receive the id and the number. For example, a row for
                            // requirement 7 with an attached "PAS" document gets checked, and its
                            // document cell set to "PAS".
                            if (docAdjunto.IdRequisito == reqTramite.IdRequisito && docAdjunto.IdRequisito.HasValue)
                            {
                                gridTodos.Rows[ireq].Cells["SelReqDataGridViewCheckBoxColumn"].Value = 1;

                                gridTodos.Rows[ireq].Cells[0].Value = docAdjunto.IdDocAdjunto;
                                gridTodos.Rows[ireq].Cells["idDocumentoDataGridViewTextBoxColumn"].Value = docAdjunto.IdDocumento;
                                gridTodos.Rows[ireq].Cells[10].Value = docAdjunto.NumeroDoc;
                                break;
                            }

                        }
                        // Only the first general requirement whose id equals the row's id is
                        // examined; later duplicates are ignored.
                        break;
                    }

                    // Same pattern for quality requirements: only the row's own one is examined.
                    foreach (ReqTramiteCalidad reqTramiteCalidad in colReqOblCal)
                    {
                        // A row whose id appears in both sets is handled twice, and a match here
                        // overwrites the cells filled from the general set.
                        if (reqTramiteCalidad.IdRequisito != idReqFila) continue;
                        foreach (DocumentoAdjunto docAdjunto in List_requisito)
                        {
                            if (reqTramiteCalidad.Obligatorio == true)
                            {
                                row.Cells["Obl"].Value = 1;
                            }

                            if (docAdjunto.IdRequisito == reqTramiteCalidad.IdRequisito && docAdjunto.IdRequisito.HasValue)
                            {
                                gridTodos.Rows[ireq].Cells["SelReqDataGridViewCheckBoxColumn"].Value = 1;

                                gridTodos.Rows[ireq].Cells[0].Value = docAdjunto.IdDocAdjunto;
                                gridTodos.Rows[ireq].Cells["idDocumentoDataGridViewTextBoxColumn"].Value = docAdjunto.IdDocumento;
                                gridTodos.Rows[ireq].Cells[10].Value = docAdjunto.NumeroDoc;
                                gridTodos.Rows[ireq].Cells["SelReqDataGridViewCheckBoxColumn"].Value = 1;

                                break;
                            }

                        }
                        break;
                    }


                }
                // Re-binds the same list and refreshes the row count after the grid cells were
                // edited.
                documentoAdjuntoBindingSource.DataSource = lista;
                gridTodos.DataSource = documentoAdjuntoBindingSource.DataSource;
                lblCant.Text = Convert.ToString(gridTodos.RowCount);
            }
            else
            {
                // With no attached documents, rows are only flagged as mandatory. None is checked.
                for (int ireq = 0; ireq < gridTodos.Rows.Count; ireq++)
                {
                    int? idReqFila = ireq < lista.Count ? lista[ireq].IdRequisito : (int?)null;
                    foreach (ReqTramite reqTramite in colReqObligatorio)
                    {
                        // Each row is marked mandatory only by its own requirement.
                        if (reqTramite.IdRequisito != idReqFila) continue;
                        // In the general set, the first entry with the row's id decides alone. In
                        // the quality set below there is no break, so any matching mandatory entry
                        // flags the row.
                        if (reqTramite.Obligatorio == false) { break; }
                        gridTodos.Rows[ireq].Cells["Obl"].Value = 1;
                        break;
                    }

                    foreach (ReqTramiteCalidad reqTramiteCalidad in colReqOblCal)
                    {
                        if (reqTramiteCalidad.IdRequisito != idReqFila) continue;
                        if (reqTramiteCalidad.Obligatorio == true)
                        {
                            gridTodos.Rows[ireq].Cells["Obl"].Value = 1;
                        }
                    }
                }

            }

            #endregion

        }

        /// <summary>
        /// Imprimir los documentos que se usaron
        /// </summary>
        private void ImprimirDocAdjuntos()
        {

        }

        /// <summary>
        /// Graba los documentos adjuntos
        /// </summary>
        /// <returns></returns>
        private List<DocumentoAdjunto> grabar()
        {
            // A new list is returned. The grid keeps the data source it was bound to in CargarReq.
            lista = new List<DocumentoAdjunto>();

            // An empty grid returns an empty list without touching any cell.
            if (gridTodos.RowCount == 0) return lista;

            for (int i = 0; i < gridTodos.RowCount; i++)
            {
                DataGridViewRow row = gridTodos.Rows[i];
               
                // When chkReq is checked, every row is forced to selected before the test, so
                // every row is saved.
                if (chkReq.Checked)
                {
                    gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value = 1;
                }
                if ((gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals(1) || gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals("1")))
                {
                    // A row missing either its document code (cell 8) or its number (cell 10) is
                    // saved as "NNN" with an empty number. For example, a "PAS" row with no number
                    // becomes "NNN" and "". Both cells are cast to String, so they must hold
                    // strings or null.
                    if (row.Cells[8].Value == null || row.Cells[10].Value == null || (String)row.Cells[8].Value == "" || (String)row.Cells[10].Value == "")
                    {
                        row.Cells[8].Value = "NNN";
                        row.Cells[10].Value = "";
                    }

                    if (row.Cells[8].Value != null && row.Cells[10].Value != null)
                    {
                        // The requirement id is parsed from cell 3. The expediente and procedure
                        // numbers are left null, and the current operator is recorded as the
                        // author.
                        DocumentoAdjunto docum = new DocumentoAdjunto(null, null, new Nullable<int>(Int32.Parse(row.Cells[3].Value.ToString())), row.Cells[8].Value.ToString(), row.Cells[10].Value.ToString(), ((Operador)(Globales.UsuarioActual)).IdOperador);
                        lista.Add(docum);
                    }


                }

            }
            return lista;
        }

        /// <summary>
        /// Acctiva o DesactivaObjetos
        /// </summary>
        /// <param name="est"></param>
        private void Habilitar(bool est)
        {
            // Switches every data panel, the save button and the delete-expediente menu item
            // together.
            grupoGarRep.Enabled = est;
            grupoTitular.Enabled = est;
            grupoBeneficiarios.Enabled = est;
            grupotipotramite.Enabled = est;
            grupoPago.Enabled = est;
            grupoObservacion.Enabled = est;
            grupoRequisito.Enabled = est;
            ctlCalMig.Enabled = est;
            CmdGrabar.Enabled = est;
            eliminarExpedienteToolStripMenuItem.Enabled = est;

            grupoRequisito.Enabled = est;
        }
        /// <summary>
        /// Activa o Desactiva obj de los BENEFICIRIOS
        /// </summary>
        /// <param name="est">"True" Activa </param>
        private void HabilitarDatosBeneficiarios(bool est)
        {
            grupotipotramite.Enabled = est;
            grupoPago.Enabled = est;
            grupoRequisito.Enabled = est;
            ctlCalMig.Enabled = est;

            eliminarExpedienteToolStripMenuItem.Enabled = est;
            grupoRequisito.Enabled = est;
            // For a collective procedure type, cmdAgregar is enabled whatever `est` is; for other
            // types it ends disabled. The Tag must be a key of TipoTramiteMaestro.
            if (Globales.TipoTramiteMaestro[(int)ctlTipoTramite.Tag].Colectivo == true)
            {
                cmdAgregar.Enabled = true;

            }
            else
            {
                cmdAgregar.Enabled = (est) ? false : false;
            }


        }

        /// <summary>
        /// Activa o Desactiva objetos de tipo tramite
        /// </summary>
        /// <param name="est">"True" para Activar</param>
        private void HabilitarTipoTramite(bool est)
        {
            // Leaves the procedure-type and payment panels and the save button alone, so those
            // keep their current state while the others switch.
            grupoGarRep.Enabled = est;
            grupoTitular.Enabled = est;
            grupoBeneficiarios.Enabled = est;
            grupoObservacion.Enabled = est;
            grupoRequisito.Enabled = est;
            ctlCalMig.Enabled = est;
            eliminarExpedienteToolStripMenuItem.Enabled = est;
            grupoRequisito.Enabled = est;
           
        }

        /// <summary>
        /// Metodo para la activacion y desactivacion del panel de Requisitos
        /// </summary>
        /// <param name="est"></param>
        private void HabilitarRequisito(bool est)
        {
            // Switches the panels around the requirements panel; the requirements and observation
            // panels are not changed.
            grupotipotramite.Enabled = est;
            grupoPago.Enabled = est;
            grupoGarRep.Enabled = est;
            grupoTitular.Enabled = est;
            grupoBeneficiarios.Enabled = est;
        }
        /// <summary>
        /// Desabilitar boton Nuevo beneficiario
        /// </summary>
        /// <param name="est"></param>
        private void HabiliatrNuevo(bool est)
        {
            // Switches the new, delete and modify buttons together with the
            // guarantor/representative panel.
            cmdNuevo.Enabled = est;
            grupoGarRep.Enabled = est;
            cmdEliminar.Enabled = est;
            ctlModificar.Enabled = est;



        }
        /// <summary>
        /// Limpia los campos de datos del Titular
        /// </summary>
        private void LimpiarDatosPersona()
        {

            // Clears the holder panel through the shared helper; the other panels are left as they
            // are.
            Funciones.LimpiarControles(grupoTitular, true, false, true);

        }

        /// <summary>
        /// Switches the beneficiary controls and always clears the migratory quality text. With
        /// that text empty, CargarReq uses quality id 1.
        /// </summary>
        private void ActivarColectivo(bool est)
        {
            grupoBeneficiarios.Enabled = est;
            cmdAgregar.Enabled = est;
            cmdEliminar.Enabled = est;
            ctlModificar.Enabled = est;
            ctlCalMig.Text = "";

        }


        /// <summary>
        /// Limpia todos los campos de los paneles
        /// </summary>
        private void LimpiarControles()
        {
            //SE LIMPIA TODOS LOS DATOS
            Funciones.LimpiarControles(grupotipotramite, true, true, true);
            // The guarantor panel is cleared with its last flag false, unlike the other panels,
            // and its name box is cleared separately below.
            Funciones.LimpiarControles(grupoPago, true, true, true);
            Funciones.LimpiarControles(grupotipotramite, true, true, true);
            Funciones.LimpiarControles(grupoGarRep, true, true, false);
            ctlNombreRazSocialGarRep.Text = "";
            Funciones.LimpiarControles(grupoObservacion, true, true, true);

        }
        /// <summary>
        /// Limpia todos los campos de los paneles
        /// </summary>
        private void LimpiarControles2()
        {
            //SE LIMPIA TODOS LOS DATOS
            Funciones.LimpiarControles(grupotipotramite, true, true, true);
            Funciones.LimpiarControles(grupoPago, true, true, true);
            Funciones.LimpiarControles(grupotipotramite, true, true, true);

            // Same as LimpiarControles, plus the holder panel.
            Funciones.LimpiarControles(grupoTitular, true, true, true);
            Funciones.LimpiarControles(grupoGarRep, true, true, false);
            ctlNombreRazSocialGarRep.Text = "";
            Funciones.LimpiarControles(grupoObservacion, true, true, true);

        }

        /// <summary>
        /// Lista de Datos Maestros  
        /// </summary>
        private void FiltrarMaestros()
        {
            //Establecemos el tipo de tramite del Expediente
            colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipoMesaPartes("I");

            // The first procedure type of the "I" list becomes the default. The list must not be
            // empty. Convert.ToInt32 stores an int, which the (int) casts elsewhere in the class
            // need.
            ctlTipoTramite.Tag = Convert.ToInt32(colTipoTramite[0].IdTipoTramite);

            // The Tag was set just above, so the 0 fallback is not reached here; migratory
            // qualities are listed for that type.
            colCalMig = Globales.ServicioRemoto.CalidadMigratoriaListarPorRequisito(ctlTipoTramite.Tag != null ? Convert.ToInt32(ctlTipoTramite.Tag) : 0);

            //Llena el Combo, de Tipos de Documentos
            MemberMatch<Documento> FiltroTipoDoc = new MemberMatch<Documento>();
            // All three conditions must hold (TipoUnion.All): active, identity documents, other
            // than "DNI". m_colDocumento is replaced by its own filtered subset, so a second call
            // filters the already-filtered list.
            FiltroTipoDoc.FindClasses.Add(new FindClass("Activo", true));
            FiltroTipoDoc.FindClasses.Add(new FindClass("Identidad", true));

            //20230324 - Filtrar doc de IDENTIFIACION y Pasaporte SIMBio R2
            FiltroTipoDoc.FindClasses.Add(new FindClass("IdDocumento", "DNI", TipoComparacion.Diferente));

            FiltroTipoDoc.UnionType = TipoUnion.All;
            m_colDocumento = m_colDocumento.FindAll(FiltroTipoDoc.Match);

            MemberComparer<Documento> DocOrden = new MemberComparer<Documento>();
            DocOrden.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
            // Sorted by IdDocumento in ascending order before binding, so the combo lists the
            // codes in that order.
            m_colDocumento.Sort(DocOrden);

            ctlTipoDocumento.DataSource = m_colDocumento;
            ctlTipoDocumento.DisplayMember = "IdDocumento";
            // The combo shows the description as a second column beside the code, and the selected
            // value is the code.
            ctlTipoDocumento.DisplayMember2 = "Descripcion";
            ctlTipoDocumento.ValueMember = "IdDocumento";
            ctlTipoDocumento.AutoCompleteSource = AutoCompleteSource.ListItems;

            //Llena el Combo, de Tipos de Documentos Representante.
            MemberMatch<Documento> FiltroTipoDocRep = new MemberMatch<Documento>();
            // The representative list keeps active identity documents and, unlike the holder list,
            // does not exclude "DNI".
            FiltroTipoDocRep.FindClasses.Add(new FindClass("Activo", true));
            FiltroTipoDocRep.FindClasses.Add(new FindClass("Identidad", true));
            FiltroTipoDocRep.UnionType = TipoUnion.All;
            m_colDocumentoRep = m_colDocumentoRep.FindAll(FiltroTipoDocRep.Match);

            MemberComparer<Documento> DocOrdenRep = new MemberComparer<Documento>();
            DocOrdenRep.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
            m_colDocumentoRep.Sort(DocOrdenRep);

            ctlTipoDocumentoRep.DataSource = m_colDocumentoRep;
            ctlTipoDocumentoRep.DisplayMember = "IdDocumento";
            ctlTipoDocumentoRep.DisplayMember2 = "Descripcion";
            ctlTipoDocumentoRep.ValueMember = "IdDocumento";
            ctlTipoDocumentoRep.AutoCompleteSource = AutoCompleteSource.ListItems;
            #region añadido

            // The requirement-document list keeps active documents whose sTabAnterior is
            // "DOCADJUNTO"; it backs documentoBindingSource.
            MemberMatch<Documento> FiltroDocumentoReq = new MemberMatch<Documento>();
            FiltroDocumentoReq.FindClasses.Add(new FindClass("Activo", true));
            FiltroDocumentoReq.FindClasses.Add(new FindClass("sTabAnterior", "DOCADJUNTO"));
            m_colDocumentoReq = m_colDocumentoReq.FindAll(FiltroDocumentoReq.Match);

            MemberComparer<Documento> DocOrdenReq = new MemberComparer<Documento>();
            DocOrdenReq.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
            m_colDocumentoReq.Sort(DocOrdenReq);

            documentoBindingSource.DataSource = m_colDocumentoReq;
            #region Dependencias

            // Copies the dependency master's values and filters them with IdTipoDependencia
            // conditions for 2, 5, 3 and 4, combined by MemberMatch's default union.
            ListDependencia = new List<Dependencia>(Globales.DependenciaMaestro.Values);
            MemberMatch<Dependencia> filtrodependencias = new MemberMatch<Dependencia>();
            filtrodependencias.FindClasses.Add(new FindClass("IdTipoDependencia", 2, TipoComparacion.Igual));
            filtrodependencias.FindClasses.Add(new FindClass("IdTipoDependencia", 5, TipoComparacion.Igual));
            filtrodependencias.FindClasses.Add(new FindClass("IdTipoDependencia", 3, TipoComparacion.Igual));
            filtrodependencias.FindClasses.Add(new FindClass("IdTipoDependencia", 4, TipoComparacion.Igual));
          
            ListDependencia = ListDependencia.FindAll(filtrodependencias.Match);


            // Holds one "tipo" entry and one "motivo" entry. Only the "motivo" entries are bound,
            // to cboMotivoExoneracion below.
            listDiccionarioTipos = new List<DiccionarioTipos>();
            listDiccionarioTipos.Add(new DiccionarioTipos()
            {
                tipo = "tipo",
                identificador = "INFORME",
                valor = "INFORME"
            });
            listDiccionarioTipos.Add(new DiccionarioTipos()
            {
                tipo = "motivo",
                identificador = "VULNERABILIDAD",
                valor = "VULNERABILIDAD"
            });
            List<Torbeto.Sim.Entidad.Documento> colDocumentos;
            try
            {
                // Documents for use 9 fill the exemption-document combo. If this fails, the error
                // is reported and the motive combo is still filled afterwards.
                colDocumentos = Globales.ServicioRemoto.DocumentoObtenerPorUso(9);

                cboTipoDocExoneracion.DataSource = colDocumentos;
                cboTipoDocExoneracion.DisplayMember = "Descripcion";
                cboTipoDocExoneracion.ValueMember = "IdDocumento";
                cboTipoDocExoneracion.AutoCompleteSource = AutoCompleteSource.ListItems;
                cboTipoDocExoneracion.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            cboMotivoExoneracion.DataSource = listDiccionarioTipos.FindAll(x => x.tipo == "motivo");
            cboMotivoExoneracion.ValueMember = "identificador";
            cboMotivoExoneracion.DisplayMember = "valor";


            #endregion
            #endregion

        }

        /// <summary>
        /// Incializa las variables de uso Global
        /// </summary>
        private void InicializarVariables()
        {
            // Resets all form state to null. With List_requisito null, CargarReq takes its branch
            // without attached documents until the field is set again.
            m_listaEtapaTramite = null;
            v_listaPersona = null;
            m_persona = null;
            m_tramiteInm = null;
            m_movmigraLista = null;

            EtapasBindingSource.DataSource = null;
            gridEtapasTramite02.DataSource = null;

            gridTodos.DataSource = null;
            documentoAdjuntoBindingSource.DataSource = null;
            lista = null;
            colReqObligatorio = null;
            m_expediente = null;
            m_expedienteAnt = null;
            m_agregado = null;
            m_ListaPagos = null;
            m_pagoNuevo = null;
            m_pagosTramite = null;
            m_pagosTramiteMp = null;
            List_requisito = null;

            m_DetExp = null;
            BeneficiariosAgr = null;
            col_DetExp = null;        

            grdBeneficiario.DataSource = null;
            // Shows the beneficiary count after unbinding the beneficiary grid.
            lblCantBen.Text = grdBeneficiario.RowCount.ToString();

        }

        /// <summary>
        /// Inicialiazr los grid
        /// </summary>
        private void InicializarGridRequisito() 
        {
            gridTodos.DataSource = null;
        }
        #region Métodos de Manejo de Eventos
        //enter 
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter returns false and is not handled here. Escape closes the form and reports the
            // key as handled. Every other key returns false.
            switch (keyData)
            {
                case Keys.Enter:
                    return false;

                case Keys.Escape:
                    this.Close();
                    return true;

            }
            return false;

        }
        #endregion
    }

}
