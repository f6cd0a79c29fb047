/*
 * Saves and annuls the notification document (cédula) of an immigration procedure from this form,
 * and loads the procedure's beneficiaries. Grabar copies the form's controls into the shared
 * DocOficial and makes sure the person has an Extranjero record on the remote service. It then
 * registers a new official document or modifies the existing one, and refreshes col_Informe,
 * DocOficial and ctlNroInforme from the server. ctlElimInf_Click works out from the procedure's
 * dependency, the configured dependency, the procedure-number prefix, user permissions and the
 * JZLima field whether annulment is allowed, and then rebuilds col_Informe. The checkbox and year
 * handlers switch between server-assigned numbering and a number typed by hand for an earlier
 * year.
 */
#pragma warning disable 108

#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;

using CrystalDecisions.CrystalReports.Engine;


#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {
        #region Programa

        #region Main

        /// <summary>
        /// Returns true after a register or modify call completes. Any exception, including a
        /// malformed date in the controls, is passed to SimException.LanzarError and gives false.
        /// It also returns false when manual mode has no number on a first save.
        /// </summary>
        private bool Grabar()
        {
            
            try
            {
                // DateTime.Parse follows the current culture and throws into the catch on empty or
                // bad text, so nothing is saved; .Date drops the time part.
                DocOficial.FechaEmision = DateTime.Parse(ctlFecEmision.Text).Date;

                Dependencia depSede;
                depSede = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                // When the configured dependency's trimmed id is "27", the document is filed under
                // "25". Any other sede files it under its own configured id.
                if(depSede.IdDependencia.Trim()=="27"){
                    DocOficial.IdDependencia ="25";
                }else{
                    DocOficial.IdDependencia = Globales.DependenciaConfigurada;
                }
                
                DocOficial.FechaEnvio=DateTime.Parse(ctlFechaEnvio.Text);
                DocOficial.NumeroTramite = m_tramiteInm.NumeroTramite;

                // Manual older-year mode leaves the procedure type empty and takes the year from
                // txtAñoAntig. Otherwise the procedure type is used and the year comes from
                // FechaActu, e.g. year 2016 gives Ano "2016".
                if (ckBAñoAntig.Checked == true) { 
                    DocOficial.IdTipoTramite = null;
                    DocOficial.Ano = txtAñoAntig.Text;
                    
                }
                else
                {
                    DocOficial.IdTipoTramite = (int?)m_tramiteInm.IdTipoTramite;
                    DocOficial.Ano = FechaActu.Year.ToString();
                }

                // An appeal resource is looked up through the ID_TIPO_RECURSO_APELA parameter.
                // Only the first resource and the first document-resource in state RE_SM_DEST_APEL
                // are checked. When that document-resource has a document id, both dates take the
                // server's current date in place of the typed values.
                bool ExisteInforme = false;
                int _idTipoRecurso = Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_APELA"]);
                List<RecursoAdm> RecursoTipo = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(m_tramiteInm.NumeroTramite, _idTipoRecurso);
                if (RecursoTipo.Count > 0)
                {
                    List<DocumentoRecurso> DocRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(RecursoTipo[0].IdRecursoAdm, int.Parse(Globales.ParametroMaestro["RE_SM_DEST_APEL"]));
                    if (DocRecurso.Count > 0 && DocRecurso[0].IdDocOficial != "")
                    {
                        ExisteInforme = true; DocOficial.FechaEnvio = Globales.ServicioRemoto.FechaActual(); DocOficial.FechaEmision = Globales.ServicioRemoto.FechaActual();
                    }
                }

                // With no document loaded yet, or an appeal document found, the document code
                // comes from the ID_DOC_CEDULA_NOTIF_SM parameter.
                if (col_Informe.Count == 0 || ExisteInforme == true)
                {
                    DocOficial.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                }

                // For procedure type 55 the reference-document fields are cleared. For other types
                // they come from the controls, and empty text is stored as null.
                if(m_tramiteInm.IdTipoTramite !=(int?)55)
                {
                DocOficial.IdDocRef = ctlIdDocumentoRef.Text == "" ? null : ctlIdDocumentoRef.Text;
                DocOficial.NroDocRef = ctlNroDocRef.Text == "" ? null : ctlNroDocRef.Text.Trim();
                // "  /  /" is the masked box's text when nothing is typed. A partly typed date
                // makes Convert.ToDateTime throw into the catch.
                if (mkdFechaDocRef.Text.Equals("  /  /"))
                    DocOficial.FechaDocRef = null;
                else
                    DocOficial.FechaDocRef = Convert.ToDateTime(mkdFechaDocRef.Text);
                }
                else
                {
                 DocOficial.IdDocRef = null;
                 DocOficial.NroDocRef = null;
                 DocOficial.FechaDocRef = null;
                }
                DocOficial.Sumilla = ctlFundamento.Text.Trim();

                DocOficial.Observaciones = ctlOpinion.Text;
                DocOficial.Destinatario = lblNombres.Text;
                DocOficial.RequisitoAdjunto = ctlrequisitosAdjunto.Text;
                DocOficial.InicialesDirector = DirecGen.Text;
                DocOficial.Activo = true;

                // When the service has no Extranjero for the person, one is registered with
                // placeholder values before the document is saved. Its entry and stay dates come
                // from the migratory-movement helpers.
                Extranjero Extran;
                Extran = Globales.ServicioRemoto.ExtranjeroLeer(m_Persona.IdPersona);
                if (Extran == null)
                {
                    Extran = new Extranjero();
                    Extran.IdPersona = m_Persona.IdPersona;
                    Extran.Domicilio = "";
                    Extran.IdUbigeoDomicilio = "000000";
                    Extran.Telefono = "";
                    Extran.Estatura = 1;
                    Extran.Email = "";
                    Extran.FechaInicial = fechaIngresoXMovMigra();
                    Extran.FechaEstadia = fechaHastaXMovMigra();
                    Extran.IdColorCabello = 1;
                    Extran.IdColorOjos = 1;
                    Extran.IdReligion = "NN";
                    Extran.IdOrganizacion = null;
                    Extran.CiudadNatal = "";
                    Extran.IdDocIdentidad = "PAS";
                    Extran.UltimoPasaporte = "";
                    Globales.ServicioRemoto.ExtranjeroRegistrar(Extran);
                }
                // The document code depends on the current year: "ISZ" in 2015 and "CDN" in any
                // other year. It is written into IdDocumento and also passed to whichever register
                // call runs below.
                string CodDoc = "";
                if (FechaActu.Year == 2015)
                {
                    CodDoc = "ISZ";
                }
                else
                {
                    CodDoc = "CDN";
                }

                DocOficial.IdDocumento = CodDoc;
                // First save for this procedure: nothing is in col_Informe yet.
                if (col_Informe.Count == 0)
                {
                    // Unchecked mode lets the service assign the number. Checked mode needs a
                    // number in ctlNroInforme, or it warns and returns false without registering.
                    if (ckBAñoAntig.Checked == false) { Globales.ServicioRemoto.DocumentoOficialRegistrar2(DocOficial, CodDoc); }
                    else
                    {if(ctlNroInforme.Text==""){
                        MessageBox.Show("Falta Nro. de Cédula de Notificación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);return false;
                        }
                    DocOficial.NumeroDoc = ctlNroInforme.Text; 
                    Globales.ServicioRemoto.DocumentoOficialRegistrarInformeVisaAnt(DocOficial, CodDoc);
                    }
                    
                    // The procedure's documents are reloaded and the first becomes the current
                    // DocOficial, so the screen shows the number the server stored. An empty list
                    // throws into the catch.
                    List<DocumentoOficial> Col_DocOficial = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(sNumTram);
                    col_Informe = Col_DocOficial;
                    DocOficial = Col_DocOficial[0];
                    ctlNroInforme.Text = DocOficial.NumeroDoc;
                    
                    return true;
                }
                else
                {
                    // Exactly one loaded document whose code matches the trimmed
                    // ID_DOC_CEDULA_NOTIF_SM parameter means an update. The stored id, number and
                    // year are copied into DocOficial, so the update keeps the original numbering.
                    if (col_Informe.Count == 1 && col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
                    {
                        DocumentoOficial _DocOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                        DocOficial.IdDocOficial = _DocOficial.IdDocOficial;
                        DocOficial.NumeroDoc = _DocOficial.NumeroDoc;
                        DocOficial.Ano = _DocOficial.Ano;

                        DocumentoOficial Doc = new DocumentoOficial();
                        Doc = _DocOficial;

                        // Procedures dated before FcJZ use DocumentoOficialModificar when the
                        // stored document has no procedure type, and DocumentoOficialModificarJZ
                        // when it has one. From FcJZ onward DocumentoOficialModificarJZ is used.
                        if (m_tramiteInm.FechaHora < FcJZ)
                        {
                            if (Doc.IdTipoTramite == null) { Globales.ServicioRemoto.DocumentoOficialModificar(DocOficial, Doc); }
                            if (Doc.IdTipoTramite != null) { Globales.ServicioRemoto.DocumentoOficialModificarJZ(DocOficial, Doc); }
                        }
                        if (m_tramiteInm.FechaHora >= FcJZ)
                        {
                            Globales.ServicioRemoto.DocumentoOficialModificarJZ(DocOficial, Doc);
                        }

                        return true;
                    }
                    else
                    {
                        // Any other loaded state, such as several documents or one with a
                        // different code, registers a new document. The list and the displayed
                        // number are then refreshed as on a first save.
                        if (ckBAñoAntig.Checked == false)
                        {
                            Globales.ServicioRemoto.DocumentoOficialRegistrar2(DocOficial, CodDoc);
                        }
                        else
                        {
                                DocOficial.NumeroDoc = ctlNroInforme.Text; 
                                Globales.ServicioRemoto.DocumentoOficialRegistrarInformeVisaAnt(DocOficial, CodDoc);
                        }
                        List<DocumentoOficial> Col_DocOficial = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(sNumTram);
                        col_Informe = Col_DocOficial;
                        DocOficial = Col_DocOficial[0];
                        ctlNroInforme.Text = DocOficial.NumeroDoc;
                        
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Maps five procedure-type ids to three-letter codes, e.g. 59 gives "CCV". Any other id
        /// gives an empty string.
        /// </summary>
        private string tiptramite(int tiptr)
        {
            string tipi = "";
                    if (tiptr == 55) { tipi = "SOL"; }
                    if (tiptr == 59) { tipi = "CCV"; }
                    if (tiptr == 31) { tipi = "COV"; }
                    if (tiptr == 58) { tipi = "CCM"; }
                    if (tiptr == 57) { tipi = "PRR"; }
                    return tipi;
        }

        /// <summary>
        /// Rejects an empty expediente number. It then asks the service whether the typed number
        /// already exists for CodDoc in the typed year and the configured sede. A duplicate gives a
        /// warning and false.
        /// </summary>
        private bool ValidarNroInforme()
        {
            if (ctlNroInterno.Text == "")
            {
                MessageBox.Show("Ingrese Nro de expediente", "Aviso:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                ctlNroInterno.Focus();
                return false;
            }

            Dependencia depSede;
            depSede = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

            bool ExisteInforme = Globales.ServicioRemoto.DocumentoOficialExisteAnio(CodDoc, ctlNroInforme.Text.Trim(), txtAñoAntig.Text, depSede.IdDependencia.Trim());
            Globales.ServicioRemoto.DocumentoOficialExisteAnio(CodDocIN, ctlNroInforme.Text.Trim(), txtAñoAntig.Text, depSede.IdDependencia.Trim());
            Globales.ServicioRemoto.DocumentoOficialExisteAnio(CodDocING, ctlNroInforme.Text.Trim(), txtAñoAntig.Text, depSede.IdDependencia.Trim());
            if (ExisteInforme == true)
            {
                MessageBox.Show("Nro de Informe Duplicado. Ingresar Nro de Informe Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false with a warning when no reference document type is chosen; otherwise true.
        /// </summary>
        private bool ValidarDocumentoRef()
        {
            if (ctlIdDocumentoRef.Text == "")
            {
                MessageBox.Show("Ingrese datos completos del documento de referencia", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if ((ctlDocumentoRef.Text == "" && ctlIdDocumentoRef.Text == "") && mkdFechaDocRef.Text.Equals("  /  /"))
            {
                MessageBox.Show("Ingrese datos completos del documento de referencia", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts from every document in DocumentoMaestro and keeps those that pass the MemberMatch
        /// built from three equality conditions on IdDocumento. "CE " is compared with its trailing
        /// space.
        /// </summary>
        private void LlenarMaestros()
        {
            colDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);
            MemberMatch<Documento> match = new MemberMatch<Documento>();
            match.FindClasses.Add(new FindClass("IdDocumento", "FIC", TipoComparacion.Igual));
            match.FindClasses.Add(new FindClass("IdDocumento", "CE ", TipoComparacion.Igual));
            match.FindClasses.Add(new FindClass("IdDocumento", "TAM", TipoComparacion.Igual));
            colDocumento = colDocumento.FindAll(match.Match);
        }

        /// <summary>
        /// Returns the FechaControl of the first movement, in list order, whose Tipo is "E". It
        /// falls back to FechaActu when the list is null or has no such movement.
        /// </summary>
        DateTime movMigra()
        {
            if (listamov != null)
            {
                foreach (MovMigra mm in listamov)
                {
                    if (mm.Tipo == "E") { return mm.FechaControl; }
                }

                return FechaActu;
            }
            else { return FechaActu; }
        }

        #region Menu

        /// <summary>
        /// Opens the person's foreign-resident form modally in Explorar mode, only when a person is
        /// loaded.
        /// </summary>
        private void FrmExtranjeroD_Click(object sender, EventArgs e)
        {
            if (m_Persona != null)
            {
                FrmExtranjero objForm = new FrmExtranjero(m_Persona, EstadosForm.Explorar);
                objForm.ShowDialog();
            }
        }
        #endregion

        #region Validaciones

        private void ctlIdDocuRef_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs only when the reference type is "CE " and a number is typed. The number must equal
        /// the most recent carnet, and that carnet must not be annulled. The handler never sets
        /// e.Cancel; it warns and returns focus to the number box.
        /// </summary>
        private void NDR_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ctlIdDocumentoRef.Text == "CE " && ctlNroDocRef.Text != "")
            {
                CarnetExtranjeria Carne = carnet(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_Persona.IdPersona));
                if (Carne != null)
                {
                    if (Carne.Anulado == false)
                    {
                        if (ctlNroDocRef.Text != Carne.NumeroCarnet)
                        {
                            MessageBox.Show("ESCRIBA EL CARNÉ DE EXTRANJERIA VIGENTE", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ctlNroDocRef.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("ESCRIBA EL CARNÉ DE EXTRANJERIA VIGENTE", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ctlNroDocRef.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("VERIFIQUE SI LA PERSONA TIENE CARNÉ EXTRANJERIA", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ctlNroDocRef.Focus();
                }
            }
        }

        /// <summary>
        /// Returns the carnet with the latest FechaInscripcion. On a tie the earlier list entry
        /// stays; e.g. for A, C, B with C latest, C is returned. An empty list gives a new, empty
        /// CarnetExtranjeria, not null.
        /// </summary>
        public CarnetExtranjeria carnet(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria carnet = new CarnetExtranjeria();
            for (int i = 0; i < lista.Count; i++)
            {
                if (i == 0)
                {
                    carnet = lista[i];
                }
                else
                {
                    if (lista[i].FechaInscripcion > carnet.FechaInscripcion)
                    {
                        carnet = lista[i];
                    }
                }
            }
            return carnet;
        }
        #endregion
        /// <summary>
        /// Decides whether the current user may annul the displayed cédula, asks for confirmation,
        /// annuls it on the server and resets the form. JZLima is a form field, so a value set by
        /// an earlier call or elsewhere carries into these checks.
        /// </summary>
        private void ctlElimInf_Click(object sender, EventArgs e)
        {
            Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            bool permisoOtraSede = false;

            // For procedures of dependency "90", "25", "101" or "102" handled by a user in "25": a
            // procedure from one of the other three needs the permission that matches its
            // dependency. With it, JZLima becomes 1; without it, the handler warns and stops.
            if (m_tramiteInm.IdDependencia.Trim() == "90" || m_tramiteInm.IdDependencia.Trim() == "25" || m_tramiteInm.IdDependencia.Trim() == "101" || m_tramiteInm.IdDependencia.Trim() == "102")
            {
                if (dependencia.IdDependencia.Trim() == "25")
                {
                    if (m_tramiteInm.IdDependencia.Trim() != "25")
                    {
                        if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR") || (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO")) || (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS")))
                        {
                            JZLima = 1;
                            permisoOtraSede = true;
                        }
                        else
                        {
                            MessageBox.Show("Confirme si tiene el permiso para resolver los trámites de la sede MIRAFLORES, LIMA NORTE ó LIMA SUR", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
            }
            // A procedure from another dependency, without that permission, is marked JZLima 2 and
            // checked again further down.
            if (!permisoOtraSede && m_tramiteInm.IdDependencia.Trim() != dependencia.IdDependencia.Trim()) { JZLima = 2; }

            if (JZLima == 0)
            {
                // Numbers starting "LM", "MR", "LO" or "LS" can be annulled only from dependency
                // "25". The prefix-specific messages tell where each kind is finished.
                // Substring(0, 2) needs a number of at least two characters.
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                {
                    if (dependencia.IdDependencia.Trim() != "25")
                    {
                        MessageBox.Show("Solamente se puede Eliminar el N° de Cedula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte ó Lima-Sur.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR") { MessageBox.Show("Los trámites creados en la sede MIRAFLORES se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                        if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO") { MessageBox.Show("Los trámites creados en la sede LIMA NORTE se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                        if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS") { MessageBox.Show("Los trámites creados en la sede LIMA SUR se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                        return;
                    }
                }
                // A procedure outside "25" with a prefix other than MR, LO or LS, dated from FcJZ
                // onward, is marked JZLima 2.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "MR" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LO" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LS")
                {
                    if (m_tramiteInm.FechaHora >= FcJZ)
                    {
                        JZLima = 2;
                    }
                }
            }
            if (JZLima == 1)
            {
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                {
                    if (dependencia.IdDependencia.Trim() != "25")
                    {
                        MessageBox.Show("Solamente se puede Eliminar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte o Lima-Sur.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
            }

            // JZLima 2 refuses annulment unless the user's dependency matches the procedure's.
            if (JZLima == 2 && m_tramiteInm.IdDependencia.Trim() != dependencia.IdDependencia.Trim())
            {
                MessageBox.Show("Solamente se puede Eliminar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte o Lima-Sur.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // No is the default button, so pressing Enter cancels.
            if (MessageBox.Show("Está seguro de Eliminar el N° de Cédula de Notificación?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            
            string DocId = "";
            List<DocumentoOficial> Col_DocOficial = new List<DocumentoOficial>();
            // Finds the id of the loaded document whose trimmed number equals the displayed one.
            // If several match, the last one wins; if none match, an empty id is sent.
            foreach (DocumentoOficial D in col_Informe)
            {
                if (D.NumeroDoc.Trim() == ctlNroInforme.Text.Trim())
                { DocId = D.IdDocOficial; }
            }
            // After annulling, the delete and print buttons are disabled, the number is cleared
            // and both dates return to FechaActu.
            Globales.ServicioRemoto.DocumentoOficialAnular(ctlNroInforme.Text.Trim(), DocId, m_tramiteInm.NumeroTramite);
            ctlElimInf.Enabled = false;
            cmdImprimir.Enabled = false;
            ctlNroInforme.Text = "";
            ctlFecEmision.Text = FechaActu.ToShortDateString();
            ctlFechaEnvio.Text = FechaActu.ToShortDateString();
            // col_Informe is rebuilt from the server with only the documents whose IdDocumento
            // equals ID_DOC_CEDULA_NOTIF_SM exactly, so Grabar's next call sees the post-annulment
            // state.
            Col_DocOficial = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);
            col_Informe = new List<DocumentoOficial>();
            foreach (DocumentoOficial D in Col_DocOficial)
            {
                if (D.IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"])
                {
                    col_Informe.Add(D);
                }
            }
        }

        /// <summary>
        /// Tries the multiple-visa beneficiary list first and the immigration list when that is
        /// empty. An empty result makes the [0] access throw, and the error is reported through
        /// SimException.
        /// </summary>
        private void CargarListaBeneficiarios(string tramite)
        {
            try
            {
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteVisaMultiple(tramite);
                if (m_listaBeneficiarios.Count == 0)
                    m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(tramite);

                this.personaBindingSource.DataSource = m_listaBeneficiarios;
                m_Persona = m_listaBeneficiarios[0];

                // The list is wrapped in a SortableSearchableList and bound again, so the wrapper
                // is the grid's source and its first entry becomes m_Persona.
                m_listaBeneficiarios02 = new SortableSearchableList<Persona>(m_listaBeneficiarios);
                this.personaBindingSource.DataSource = m_listaBeneficiarios02;
                m_Persona = m_listaBeneficiarios02[0];
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Checking enables manual numbering and shows the year box. Unchecking makes them
        /// read-only, hides the year box and clears the typed number.
        /// </summary>
        private void ckBAñoAntig_CheckedChanged(object sender, EventArgs e)
        {
            if (ckBAñoAntig.Checked == true)
            {
                ctlNroInforme.ReadOnly = false;
                txtAñoAntig.Visible = true;
                lblAñoAntig.Visible = true;
                txtAñoAntig.ReadOnly = false;
            }
            if (ckBAñoAntig.Checked == false)
            {
                ctlNroInforme.ReadOnly = true;
                txtAñoAntig.Visible = false;
                lblAñoAntig.Visible = false;
                txtAñoAntig.ReadOnly = true;
                ctlNroInforme.Text = "";
            }
        }

        /// <summary>
        /// Requires a year from 2008 to 2015 that is not later than the current year. E.g. "2016"
        /// fails one of the two checks, and "abc" fails the range check. The handler never sets
        /// e.Cancel; it warns and returns focus.
        /// </summary>
        private void txtAñoAntig_Validating(object sender, CancelEventArgs e)
        {
            if (txtAñoAntig.Text == "")
            {
                MessageBox.Show("ESCRIBA EL AÑO A REGISTRAR EL INFORME.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtAñoAntig.Focus();
                return;
            }
            // A non-numeric year is read as 0, so the range check below rejects it.
            int anyo;
            if (!int.TryParse(txtAñoAntig.Text, out anyo)) anyo = 0;
            if (anyo > FechaActu.Year)
            {
                MessageBox.Show("NO PUEDE COLOCAR UN AÑO SUPERIOR AL ACTUAL.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtAñoAntig.Focus();
                return;
            }

            if (anyo != 2015 && anyo != 2014 && anyo != 2013 && anyo != 2012 && anyo != 2011 && anyo != 2010 && anyo != 2009 && anyo != 2008)
            {
                MessageBox.Show("SOLO DEBE ELEGIR UN AÑO DESDE EL 2008 AL 2015.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtAñoAntig.Focus();
                return;
            }
        }
        #endregion
    }
}
