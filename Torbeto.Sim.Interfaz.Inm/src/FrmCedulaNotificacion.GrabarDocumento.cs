/*
 * Builds the text and the saved record for a notification document (cédula) of an immigration
 * procedure, and handles the form actions around it. Grabar copies control values and procedure
 * data into DocOficial, makes sure an Extranjero record exists for the person, and then registers
 * a new document or modifies the stored one. After a registration it reloads the procedure's
 * documents into col_Informe, DocOficial and ctlNroInforme. ctlElimInf_Click annuls the current
 * number and rebuilds col_Informe, so the next Grabar takes the new-record path again. Other
 * members validate inputs, check the latest foreigner card, load beneficiaries and switch the
 * manual-year mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Word = Microsoft.Office.Interop.Word;
using Newtonsoft.Json.Linq;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Formulario utilizado para crear Documento Oficial
    /// </summary>
    public partial class FrmCedulaNotificacion : Form
    {

        /// <summary>
        /// Attached documents from the most recent CargarDocAdjunto call; each call replaces the
        /// whole list.
        /// </summary>
        List<DocumentoAdjunto> col_DocAdjunto;
        /// <summary>
        /// Procedure number that Grabar uses to list documents again after a new registration,
        /// instead of m_tramiteInm.NumeroTramite.
        /// </summary>
        string sNumTram;

        /// <summary>
        /// Joins every attachment as requirement description + document description + number, with
        /// no spaces between the three parts and ", " between items. It then lowercases the whole
        /// text, uppercases the first character and adds a final period. Example: "COPIA
        /// PASAPORTE"+"&lt;NO DEFINIDO&gt;"+"123" and "RECIBO"+""+"9" give "Copia pasaporte123,
        /// recibo9.". An empty list gives "".
        /// </summary>
        private string CargarDocAdjunto()
        {
            string CntDocAdjunto;
            col_DocAdjunto = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(m_tramiteInm.NumeroTramite);

            CntDocAdjunto = "";

            for (int t = 0; t < col_DocAdjunto.Count; t++)
            {
                DocumentoAdjunto oDocAdjunto = col_DocAdjunto[t];
                // The "<NO DEFINIDO>" placeholder is dropped so it never shows up in the sentence.
                string descDoc = (oDocAdjunto.DescDocumento.Equals("<NO DEFINIDO>")) ? "" : oDocAdjunto.DescDocumento;
                // Only the first item is added without the leading ", " separator.
                if (t == 0)
                {
                    CntDocAdjunto = CntDocAdjunto + oDocAdjunto.DescRequisito + descDoc + oDocAdjunto.NumeroDoc;
                }
                else
                {
                    CntDocAdjunto = CntDocAdjunto + ", " + oDocAdjunto.DescRequisito + descDoc + oDocAdjunto.NumeroDoc;
                }
            }

            // Guard needed because the capitalisation below reads index 0, which an empty string
            // does not have.
            if (CntDocAdjunto != "")
            {
                string textoMinusculas = CntDocAdjunto.ToLower();
                string temp;
                string resto = "";
                string taltlon = ".";
                // Only the first character is uppercased; the rest is copied character by
                // character from the lowercased text.
                temp = textoMinusculas[0].ToString();
                temp = temp.ToUpper();
                for (int i = 1; i < textoMinusculas.Length; i++)
                {
                    resto = resto + textoMinusculas[i];
                }
                resto = temp + resto;
                CntDocAdjunto = resto + taltlon;
            }

            return CntDocAdjunto;
        }

        /// <summary>
        /// Reads the text of the new-status label up to its first ':' (the whole text when there is
        /// no colon), and for procedure types other than SOL_VISA does the same with the
        /// current-status label.
        /// </summary>
        private string CargarSumilla()
        {

            string numTipoTramite = Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla;
            string ActTramiteNew = "";
            for (int i = 0; i < lblDescCalNueva.Text.Length; i++)
            {

                // Stops at the first colon, so the description after "CODE:" is left out.
                if (lblDescCalNueva.Text[i] == ':') break;

                ActTramiteNew = ActTramiteNew + lblDescCalNueva.Text[i];
            }

            string ActTramiteOld = lblCodCalNueva.Text;

            string vFinal = "";


            if (m_tramiteInm.IdTipoTramite != (int)TipoTramiteIMN.SOL_VISA)
            {
                string ActTramiteNew1 = "";
                for (int i = 0; i < lblDescCalActual.Text.Length; i++)
                {

                    if (lblDescCalActual.Text[i] == ':') break;
                    ActTramiteNew1 = ActTramiteNew1 + lblDescCalActual.Text[i];
                }

                string Cod1 = lblCodCalActual.Text;
                bool esTurista = lblDescCalActual.Text == "TURISTA";
            }

            return vFinal;
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        private string CargarObservaciones()
        {
            string sResultado = "";
            return sResultado;
        }

        /// <summary>
        /// Three save paths. With no prior document (col_Informe empty) it registers and reloads.
        /// With exactly one stored cédula it modifies that record. Otherwise it registers again and
        /// reloads. Returns false when a manual-year save has no number, or when any exception is
        /// passed to SimException.LanzarError.
        /// </summary>
        private bool Grabar()
        {

            try
            {
                // DateTime.Parse uses the current culture; unparsable text throws and ends in the
                // catch, which returns false.
                DocOficial.FechaEmision = DateTime.Parse(ctlFecEmision.Text).Date;

                Dependencia objDependenciaActual = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                // When the configured dependency's trimmed id is "27", the document is filed under
                // "25"; any other dependency files it under itself.
                if (objDependenciaActual.IdDependencia.Trim().Equals("27"))
                    DocOficial.IdDependencia = "25";
                else
                    DocOficial.IdDependencia = Globales.DependenciaConfigurada;

                DocOficial.FechaEnvio = DateTime.Parse(ctlFechaEnvio.Text);

                DocOficial.NumeroTramite = m_tramiteInm.NumeroTramite;
                // Manual-year mode leaves IdTipoTramite null and takes the year typed in
                // txtAñoAntig; normal mode uses the procedure type and FechaActu's year.
                if (ckBAñoAntig.Checked)
                {
                    DocOficial.IdTipoTramite = null;
                    DocOficial.Ano = txtAñoAntig.Text;
                }
                else
                {
                    DocOficial.IdTipoTramite = m_tramiteInm.IdTipoTramite;
                    DocOficial.Ano = FechaActu.Year.ToString();
                }

                bool esOficio = false;
                // Only the first appeal-type resource and its first document in the
                // RE_SM_DEST_APEL state are checked. If that document already links an official
                // document, both dates are overwritten with the server date, replacing what the
                // user entered.
                int intTipoRecAct = Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_APELA"]);
                List<RecursoAdm> oRec = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(m_tramiteInm.NumeroTramite, intTipoRecAct);
                if (oRec.Count > 0)
                {
                    List<DocumentoRecurso> oDocRec = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(oRec[0].IdRecursoAdm, int.Parse(Globales.ParametroMaestro["RE_SM_DEST_APEL"]));
                    if (oDocRec.Count > 0)
                    {
                        if (oDocRec[0].IdDocOficial != "")
                        {
                            esOficio = true;
                            DocOficial.FechaEnvio = Globales.ServicioRemoto.FechaActual(); //Fecha de Envio, la fecha del Server
                            DocOficial.FechaEmision = Globales.ServicioRemoto.FechaActual();
                        }
                    }
                }
                // The cédula document id is set only for a first save or the appeal case;
                // otherwise DocOficial keeps the IdDocumento it already had.
                if (col_Informe.Count == 0 || esOficio)
                {
                    DocOficial.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                }

                // Reference document fields apply only outside SOL_VISA; empty text boxes are
                // stored as null.
                if (m_tramiteInm.IdTipoTramite != (int)TipoTramiteIMN.SOL_VISA)
                {
                    DocOficial.IdDocRef = (ctlIdDocumentoRef.Text == "") ? null : ctlIdDocumentoRef.Text;
                    DocOficial.NroDocRef = (ctlNroDocRef.Text == "") ? null : ctlNroDocRef.Text.Trim();
                    // "  /  /" is the mask's empty value; a partly filled date makes
                    // Convert.ToDateTime throw, which ends in the catch.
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

                // Document body fields are copied straight from the form; only the summary text is
                // trimmed.
                DocOficial.Sumilla = ctlFundamento.Text.Trim();
                DocOficial.Observaciones = ctlOpinion.Text;
                DocOficial.Destinatario = lblNombres.Text;
                DocOficial.RequisitoAdjunto = ctlrequisitosAdjunto.Text;

                DocOficial.InicialesDirector = DirecGen.Text;
                DocOficial.Activo = true;

                // The document needs an Extranjero row for the person. If none exists, one is
                // registered with placeholder values and with dates taken from the migratory
                // movements.
                Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_Persona.IdPersona);
                if (extranjero == null)
                {
                    extranjero = new Extranjero
                    {
                        IdPersona = m_Persona.IdPersona,
                        Domicilio = "",
                        IdUbigeoDomicilio = "000000",
                        Telefono = "",
                        Estatura = 1,
                        Email = "",
                        FechaInicial = fechaIngresoXMovMigra(),
                        FechaEstadia = fechaHastaXMovMigra(),
                        IdColorCabello = 1,
                        IdColorOjos = 1,
                        IdReligion = "NN",
                        IdOrganizacion = null,
                        CiudadNatal = "",
                        IdDocIdentidad = "PAS",
                        UltimoPasaporte = m_Persona.Pasaporte.NumeroDocumento
                    };
                    Globales.ServicioRemoto.ExtranjeroRegistrar(extranjero);
                }


                // Tip is passed to both registration calls: "ISZ" when FechaActu falls in 2015,
                // "CDN" otherwise.
                string Tip = "";
                if (FechaActu.Year == 2015)
                    Tip = "ISZ";
                else
                    Tip = "CDN";


                //INFORME
                if (col_Informe.Count == 0)
                {
                    // In normal mode the service assigns the number. Manual-year mode requires a
                    // number typed in ctlNroInforme and stops with an alert when it is empty.
                    if (!ckBAñoAntig.Checked)
                    {
                        Globales.ServicioRemoto.DocumentoOficialRegistrar2(DocOficial, Tip);
                    }
                    else//CON AÑO ANTIGUO
                    {
                        if (ctlNroInforme.Text == "")
                        {
                            MessageBox.Show("Falta Nro. de Cédula de Notificación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        else
                            DocOficial.NumeroDoc = ctlNroInforme.Text;

                        Globales.ServicioRemoto.DocumentoOficialRegistrarInformeVisaAnt(DocOficial, Tip);
                    }
                    List<DocumentoOficial> ldoc_2;
                    #region OBTENER INFORMACION DESPUES DE GRABAR

                    // Reloads by sNumTram and keeps only cédula documents (the parameter is
                    // trimmed before comparing). The first match becomes DocOficial, so at least
                    // one match is required or the indexer throws.
                    ldoc_2 = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(sNumTram);
                    col_Informe = ldoc_2.FindAll(d => d.IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                    DocOficial = col_Informe[0];
                    ctlNroInforme.Text = DocOficial.NumeroDoc;
                    #endregion
                    return true;
                }

                // Path for an existing single cédula: its id, number and year are copied so the
                // modification targets the stored record rather than creating a new one.
                if (col_Informe.Count == 1 && col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
                {
                    DocumentoOficial beDOc_ant;
                    beDOc_ant = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                    DocOficial.IdDocOficial = beDOc_ant.IdDocOficial;
                    DocOficial.NumeroDoc = beDOc_ant.NumeroDoc;
                    DocOficial.Ano = beDOc_ant.Ano;

                    DocumentoOficial beDOC_ANT;
                    beDOC_ANT = new DocumentoOficial();
                    // beDOC_ANT ends up pointing to the stored record, which the modify calls
                    // receive as the previous state.
                    beDOC_ANT = beDOc_ant;

                    // Procedures dated before FcJZ pick the modify call by the stored
                    // IdTipoTramite: null uses DocumentoOficialModificar, anything else uses
                    // DocumentoOficialModificarJZ. From FcJZ on, DocumentoOficialModificarJZ is
                    // always used. This path returns without reloading.
                    if (m_tramiteInm.FechaHora < FcJZ)
                    {
                        if (beDOC_ANT.IdTipoTramite == null)
                        {
                            Globales.ServicioRemoto.DocumentoOficialModificar(DocOficial, beDOC_ANT);
                        }
                        if (beDOC_ANT.IdTipoTramite != null)
                        {
                            Globales.ServicioRemoto.DocumentoOficialModificarJZ(DocOficial, beDOC_ANT);
                        }
                    }
                    if (m_tramiteInm.FechaHora >= FcJZ)
                    {
                        Globales.ServicioRemoto.DocumentoOficialModificarJZ(DocOficial, beDOC_ANT);
                    }
                    return true;
                }
                else
                {
                    // Reached when col_Informe holds several documents, or one whose IdDocumento
                    // is not the cédula id. A new document is registered; in manual-year mode the
                    // typed number is used as it stands.
                    if (!ckBAñoAntig.Checked)
                    {
                        Globales.ServicioRemoto.DocumentoOficialRegistrar2(DocOficial, Tip);
                    }
                    else//CON AÑO ANTIGUO
                    {
                        DocOficial.NumeroDoc = ctlNroInforme.Text;
                        Globales.ServicioRemoto.DocumentoOficialRegistrarInformeVisaAnt(DocOficial, Tip);
                    }
                    List<DocumentoOficial> ldoc;
                    #region OBTENER INFORMACION DESPUES DE GRABAR

                    // Unlike the first path, col_Informe receives the whole unfiltered list and
                    // DocOficial its first element, whatever document type that is.
                    ldoc = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(sNumTram);
                    col_Informe = ldoc;
                    DocOficial = ldoc[0];
                    ctlNroInforme.Text = DocOficial.NumeroDoc;
                    #endregion
                    return true;
                }
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
                return false;
            }
        }

        /// <summary>
        /// Maps numeric procedure-type codes to three-letter codes, for example 59 gives "CCV" and
        /// 57 gives "PRR"; any other code gives "".
        /// </summary>
        private string tiptramite(int tiptr)
        {
            string temp = "";
            if (tiptr == 55)//SOLICITUD
            {
                temp = "SOL";
            }
            if (tiptr == 59)//CAMBIO DE CALIDAD
            {
                temp = "CCV";
            }
            if (tiptr == 31)
            {
                temp = "COV";
            }
            if (tiptr == 58)//CAMBIO DE CALIDAD
            {
                temp = "CCM";
            }
            if (tiptr == 57)
            {
                temp = "PRR";
            }
            return temp;
        }

        /// <summary>
        /// Requires ctlNroInterno to be filled. The prompt shows Yes/No buttons, but the method
        /// returns false whatever is clicked.
        /// </summary>
        private bool ValidarNroInforme()
        {
            //valida nro de informe 
            if (ctlNroInterno.Text == "")
            {
                MessageBox.Show("Ingrese Nro de expediente", "Aviso:",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                ctlNroInterno.Focus();
                return false;
            }


            Dependencia objDependenciaActual = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            bool blDuplicado1, blDuplicado2, blDuplicado3;

            // Existence is checked under CodDoc, CodDocIN and CodDocING for the same trimmed
            // number, the year in txtAñoAntig and the configured dependency. A hit under CodDoc
            // rejects the number.
            blDuplicado1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(CodDoc, ctlNroInforme.Text.Trim(), txtAñoAntig.Text, objDependenciaActual.IdDependencia.Trim());
            blDuplicado2 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(CodDocIN, ctlNroInforme.Text.Trim(), txtAñoAntig.Text, objDependenciaActual.IdDependencia.Trim());
            blDuplicado3 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(CodDocING, ctlNroInforme.Text.Trim(), txtAñoAntig.Text, objDependenciaActual.IdDependencia.Trim());

            if (blDuplicado1)
            {
                MessageBox.Show("Nro de Informe Duplicado. Ingresar Nro de Informe Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool ValidarDocumentoRef()
        {

            // The reference document type is required; an empty type fails at this first check.
            if (ctlIdDocumentoRef.Text == "")
            {
                MessageBox.Show("Ingrese datos completos del documento de referencia", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if ((ctlDocumentoRef.Text == "") && (ctlIdDocumentoRef.Text == "") && (mkdFechaDocRef.Text.Equals("  /  /")))
            {
                MessageBox.Show("Ingrese datos completos del documento de referencia", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies every entry of DocumentoMaestro, then filters with three "Diferente" conditions
        /// on IdDocumento against "FIC", "CE " (stored with a trailing space) and "TAM".
        /// </summary>
        private void LlenarMaestros()
        {
            colDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);

            MemberMatch<Documento> oMemberDocInm = new MemberMatch<Documento>();
            oMemberDocInm.FindClasses.Add(new FindClass("IdDocumento", "FIC", TipoComparacion.Diferente));
            oMemberDocInm.FindClasses.Add(new FindClass("IdDocumento", "CE ", TipoComparacion.Diferente));
            oMemberDocInm.FindClasses.Add(new FindClass("IdDocumento", "TAM", TipoComparacion.Diferente));
            colDocumento = colDocumento.FindAll(oMemberDocInm.Match);
        }

        #region FECHA DE MOVIMIENTO MIGRATORIO
        /// <summary>
        /// Returns FechaControl of the first movement with Tipo "E", in list order. Falls back to
        /// FechaActu when the list is null or has no such movement.
        /// </summary>
        private DateTime movMigra()
        {
            if (listamov != null)
            {
                foreach (MovMigra oMov in listamov)
                {
                    if (oMov.Tipo == "E") return oMov.FechaControl;
                }
                return FechaActu;
            }

            return FechaActu;
        }

        #endregion

        #region Actualizar Datos

        /// <summary>
        /// Opens the person's foreigner record in Explorar state as a modal dialog; does nothing
        /// when no person is loaded.
        /// </summary>
        private void FrmExtranjeroD_Click(object sender, EventArgs e)
        {
            if (m_Persona != null)
            {
                FrmExtranjero frmVisualizador = new FrmExtranjero(m_Persona, EstadosForm.Explorar);
                frmVisualizador.ShowDialog();
            }

        }
        #endregion

        private void ctlIdDocuRef_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Runs only for reference type "CE " with a number entered. The person's cards are reduced
        /// to the latest one by carnet(). A warning is shown and focus returned when that card is
        /// annulled or its number differs from the typed one. e.Cancel is never set.
        /// </summary>
        private void NDR_Validating(object sender, CancelEventArgs e)
        {
           
            //PARA VERIFICAR SI EXTRANJERO YA TIENE CARNET DE EXTRANJERÍA
            if (ctlIdDocumentoRef.Text == "CE " && ctlNroDocRef.Text != "")
            {
                CarnetExtranjeria data = carnet(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_Persona.IdPersona));
                if (data != null)
                {
                    if (data.Anulado == false)
                    {
                        if (ctlNroDocRef.Text != data.NumeroCarnet)
                        {
                            MessageBox.Show("ESCRIBA EL CARNÉ DE EXTRANJERIA VIGENTE", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlNroDocRef.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("ESCRIBA EL CARNÉ DE EXTRANJERIA VIGENTE", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ctlNroDocRef.Focus();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("VERIFIQUE SI LA PERSONA TIENE CARNÉ EXTRANJERIA", "Aviso: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlNroDocRef.Focus();
                }
            }

        }

        /// <summary>
        /// Keeps the card with the greatest FechaInscripcion; the strict "&gt;" keeps the earlier
        /// element on ties. Example: dates 2/1, 5/3, 5/3 select the second card. An empty list
        /// returns a new default CarnetExtranjeria, not null.
        /// </summary>
        public CarnetExtranjeria carnet(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria objExt = new CarnetExtranjeria();
            for (int i = 0; i < lista.Count; i++)
            {
                if (i == 0)
                {
                    objExt = lista[i];
                }
                else
                {
                    if (lista[i].FechaInscripcion > objExt.FechaInscripcion)
                    {
                        objExt = lista[i];
                    }
                }
            }
            return objExt;
        }

        /// <summary>
        /// Decides who may annul the number, then asks for confirmation, annuls and resets the
        /// form. JZLima is a form field that this handler does not reset first, so a value set by
        /// an earlier call carries over. Example: a procedure of dependency "90", current
        /// dependency "25" and the OTRAS_DEP_TRAM_INM_LIM_MIR permission give JZLima 1, and the
        /// later checks pass because the current dependency is "25".
        /// </summary>
        private void ctlElimInf_Click(object sender, EventArgs e)
        {
            Dependencia objDependenciaActual = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            bool verificarDependencia = true;
            // For these four procedure dependencies, when the current dependency is "25", the
            // usual same-dependency rule is skipped. Procedures from "90", "101" or "102" then
            // need the matching permission.
            if (m_tramiteInm.IdDependencia.Trim() == "90" || m_tramiteInm.IdDependencia.Trim() == "25" || m_tramiteInm.IdDependencia.Trim() == "101" || m_tramiteInm.IdDependencia.Trim() == "102")
            {
                if (objDependenciaActual.IdDependencia.Trim() == "25")
                {
                    verificarDependencia = false;
                    if (m_tramiteInm.IdDependencia.Trim() != "25")
                    {
                        if ((m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true)) || (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true)) || (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true)))
                        {
                            JZLima = 1;
                        }
                        else
                        {
                            MessageBox.Show("Confirme si tiene el permiso para resolver los trámites de la sede MIRAFLORES, LIMA NORTE ó LIMA SUR", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
            }
            // Any other mismatch between the procedure's dependency and the current one sets mode
            // 2, which blocks the annulment below.
            if (verificarDependencia && m_tramiteInm.IdDependencia.Trim() != objDependenciaActual.IdDependencia.Trim())
            {
                JZLima = 2;
            }
            // In mode 0, numbers starting with LM, MR, LO or LS can be annulled only from
            // dependency "25"; MR, LO and LS get an extra message. Substring(0, 2) needs at least
            // two characters.
            if (JZLima == 0)
            {
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                {
                    if (objDependenciaActual.IdDependencia.Trim() != "25")
                    {
                        MessageBox.Show("Solamente se puede Eliminar el N° de Cedula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte ó Lima-Sur.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR")
                        {
                            MessageBox.Show("Los trámites creados en la sede MIRAFLORES se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO")
                        {
                            MessageBox.Show("Los trámites creados en la sede LIMA NORTE se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                        {
                            MessageBox.Show("Los trámites creados en la sede LIMA SUR se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                }

                // Procedures of other dependencies dated from FcJZ on, and not starting with MR,
                // LO or LS, switch to the same-dependency rule of mode 2.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "MR" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LO" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LS" && m_tramiteInm.FechaHora >= FcJZ)
                {
                    JZLima = 2;
                }
            }
            if (JZLima == 1)
            {
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                {
                    if (objDependenciaActual.IdDependencia.Trim() != "25")
                    {
                        MessageBox.Show("Solamente se puede Eliminar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte o Lima-Sur.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            // Mode 2 allows the annulment only when the procedure's dependency equals the current
            // one.
            if (JZLima == 2)
            {
                if (m_tramiteInm.IdDependencia.Trim() != objDependenciaActual.IdDependencia.Trim())
                {
                    MessageBox.Show("Solamente se puede Eliminar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte o Lima-Sur.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Button2 makes "No" the default, so pressing Enter cancels.
            if (MessageBox.Show("Está seguro de Eliminar el N° de Cédula de Notificación?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            string id_doc = "";
            List<DocumentoOficial> l_doc = new List<DocumentoOficial>();
            // Finds the official document whose trimmed number equals the one shown. If several
            // match, the last one wins; if none match, an empty id is still sent to the annul
            // call.
            foreach (DocumentoOficial doc in col_Informe)
            {
                if (doc.NumeroDoc.Trim() == ctlNroInforme.Text.Trim())
                {
                    id_doc = doc.IdDocOficial;
                }
            }
            Globales.ServicioRemoto.DocumentoOficialAnular(ctlNroInforme.Text.Trim(), id_doc, m_tramiteInm.NumeroTramite);
            // After annulling, printing and further deletion are disabled and both dates go back
            // to FechaActu.
            ctlElimInf.Enabled = false;
            cmdImprimir.Enabled = false;

            ctlNroInforme.Text = "";
            ctlFecEmision.Text = FechaActu.ToShortDateString();
            ctlFechaEnvio.Text = FechaActu.ToShortDateString();
            //Refrescando las variables
            l_doc = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);
            // col_Informe is rebuilt with only the cédula documents that remain, so the next
            // Grabar sees the current state.
            col_Informe = new List<DocumentoOficial>();
            foreach (DocumentoOficial doc in l_doc)
            {
                if (doc.IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"])
                {
                    col_Informe.Add(doc);
                }
            }
        }

        /// <summary>
        /// Carga la lista de beneficiarios del trámite
        /// </summary>
        /// <param name="tramite">Número de trámite</param>

        private void CargarListaBeneficiarios(string tramite)
        {
            // Tries the multiple-visa listing first and falls back to the immigration listing when
            // it is empty. The first person becomes m_Persona. If both lists are empty, the
            // indexer throws, the error is reported and m_Persona keeps its previous value.
            try
            {
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteVisaMultiple(tramite);
                if (m_listaBeneficiarios.Count == 0)
                    m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(tramite);
                
                personaBindingSource.DataSource = m_listaBeneficiarios;
                m_Persona = m_listaBeneficiarios[0];

                // The list is wrapped in a sortable, searchable list, which becomes the final
                // binding source, and m_Persona is taken from it.
                m_listaBeneficiarios02 = new SortableSearchableList<Persona>(m_listaBeneficiarios);
                personaBindingSource.DataSource = m_listaBeneficiarios02;
                m_Persona = m_listaBeneficiarios02[0];


            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }
        }

        /// <summary>
        /// Checking the box lets the user type both the number and the year. Unchecking makes them
        /// read-only again, hides the year and clears the number, so Grabar goes back to
        /// service-assigned numbers.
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
    }
}
