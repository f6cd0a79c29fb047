/*
 * Sets up the reconsideration appeal form: binds document-type and country lookups, reads
 * configured stage ids and the appeal term, and locks the edit sections. Once a procedure is
 * loaded, car_datos_persona and mtd_doc_impugnar fill the beneficiary and challenged-document data
 * from Globales.ServicioRemoto, and the two limpiar methods reset the controls and the shared
 * entity fields between procedures. fuera_plazo_reconsideracion compares the reception date with a
 * deadline the service computes from documento_impugnar.FechaEnvio, so mtd_doc_impugnar has to run
 * before it. button1_Click either opens a stored cédula PDF from a temp file or builds a
 * notification cédula report, with a barcode of the procedure number, for an appeal marked as not
 * admitted.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Interfaz.Comun;
using iTextSharp.text.pdf;
using System.Drawing;
using System.IO;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Inm.Reportes;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracionCppPtp : Form
    {

        /// <summary>
        /// These ids are read once from the master parameter table when the form instance is built,
        /// so a later change to those parameters only shows up in a newly created form.
        /// </summary>
        private int id_etapa_reconsideracion = Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]);
        private int id_etapa_apelacion = Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]);
        private int id_etapa_nulidad = Convert.ToInt32(Globales.ParametroMaestro["ID_NULIDAD"]);
        private int id_tipo_reconsideracion = Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"]);
        /// <summary>
        /// Starts as DateTime.MinValue (year 1) until it is assigned; diferencia_bandeja_recepcion
        /// counts days from it.
        /// </summary>
        private DateTime fecha_notificacion_tramite = new DateTime();
        /// <summary>
        /// These entity fields begin as empty instances rather than null, and limpiar_datos_recurso
        /// puts fresh empty instances back, so the fields themselves are never null between
        /// procedures.
        /// </summary>
        private EtapaTramiteInm etapa_actual = new EtapaTramiteInm();
        private RecursoAdm recurso_reconsideracion = new RecursoAdm();
        private DocumentoOficial documento_impugnar = new DocumentoOficial();
        private Dependencia dependencia_resolver = new Dependencia();
        private DocumentoOficial documento_resolucion = new DocumentoOficial();
        private DocumentoOficial documento_informe = new DocumentoOficial();
        /// <summary>
        /// Holds the send date of the challenged document as text, rewritten by
        /// fuera_plazo_reconsideracion each time it computes a deadline.
        /// </summary>
        private string sFecha = "";

        #region Inicializacion
        /// <summary>
        /// Both constructors must call InitializeComponent before cargar_documentos, because
        /// cargar_documentos binds and configures controls that only exist afterwards; the fixed
        /// border stops the user from resizing the window.
        /// </summary>
        public FrmReconsideracionCppPtp()
        {
            InitializeComponent();
            cargar_documentos();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        /// <summary>
        /// Same setup as the parameterless constructor, plus tipoTramite, which car_datos_persona
        /// checks to decide whether the requested migratory quality is shown.
        /// </summary>
        public FrmReconsideracionCppPtp(int ntipoTramite)
        {
            InitializeComponent();
            cargar_documentos();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            tipoTramite = ntipoTramite;
        }

        /// <summary>
        /// Picks the stage to work on: the first stage with Estado "I" in the order the service
        /// returns them, otherwise the last stage in the list. For stages A(F), B(I), C(F) the
        /// result is B; for A(F), B(F) it is B as the last one. An empty list leaves etapa_actual
        /// as it was.
        /// </summary>
        public void cargar_etapa_actual()
        {
            List<EtapaTramiteInm> lista_etapa = new List<EtapaTramiteInm>();
            lista_etapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(txtNroTramite.Text);
            if (lista_etapa.Count > 0)
            {
                foreach (EtapaTramiteInm ele in lista_etapa)
                {
                    // Each non-"I" element sets the fallback to the last stage; a later "I"
                    // element overrides it and stops the loop.
                    if (ele.Estado == "I") { etapa_actual = ele; break; }
                    else
                    {
                        etapa_actual = lista_etapa[lista_etapa.Count - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Binds the same OTS/SOL list that lista_documento builds to cmbTipoDocumento, with the
        /// same display and value members that cargar_documentos uses.
        /// </summary>
        public void cargar_documentos_viaje()
        {
            cmbTipoDocumento.DataSource = lista_documento();
            cmbTipoDocumento.DisplayMember = "Descripcion";
            cmbTipoDocumento.ValueMember = "IdDocumento";
        }

        /// <summary>
        /// One-time setup of lookups and limits for the form; it calls the remote service, so
        /// constructing the form needs a working connection to it.
        /// </summary>
        public void cargar_documentos()
        {

            cmbTipoDocumento.DataSource = lista_documento();
            cmbTipoDocumento.DisplayMember = "Descripcion";
            cmbTipoDocumento.ValueMember = "IdDocumento";

            // The upper limit comes from the server's date, not the local clock, so neither
            // reception date can be set later than the server's today.
            dtpFechaRecepcion.MaxDate = Globales.ServicioRemoto.FechaActual();
            dtprecepciondesestimado.MaxDate = Globales.ServicioRemoto.FechaActual();

            // The term shown is the raw PLZ_DIAS_RECONS parameter, the same value
            // fuera_plazo_reconsideracion parses to compute the deadline.
            lblPlazo.Text = "El plazo máximo para presentar el recurso de reconsideración es de " + Globales.ParametroMaestro["PLZ_DIAS_RECONS"] + " " + "Días hábiles";

            // Each combo gets its own list from a separate call, so the two country combos, and
            // likewise the two document combos, do not share a binding position and their
            // selections move independently.
            cmb_Nacionalidad_impugnar.DataSource = lista_paises();
            cmb_Nacionalidad_impugnar.DisplayMember = "Nombre";
            cmb_Nacionalidad_impugnar.ValueMember = "IdPais";

            cmbpais_desestimado.DataSource = lista_paises();
            cmbpais_desestimado.DisplayMember = "Nombre";
            cmbpais_desestimado.ValueMember = "IdPais";

            cmbdocpresenta_desemtimado.DataSource = lista_documento();
            cmbdocpresenta_desemtimado.DisplayMember = "Descripcion";
            cmbdocpresenta_desemtimado.ValueMember = "IdDocumento";

            mtd_bloquearInforme(false);
            mtd_bloquearResolucion(false);
            mtd_bloquearDocumentos(false);
            bloquear_datos_recurso(false);

            // Removes the fourth tab by position; indexing TabPages[3] throws
            // ArgumentOutOfRangeException if the designer created fewer than four tabs.
            tabImpugnacion.TabPages.Remove(tabImpugnacion.TabPages[3]);
        }

        /// <summary>
        /// Returns a new list holding only the documents whose IdDocumento is exactly "OTS" or
        /// "SOL", in the enumeration order of DocumentoMaestro; the comparison is case-sensitive.
        /// </summary>
        public List<Documento> lista_documento()
        {
            List<Documento> var_lista_doc = new List<Documento>(Globales.DocumentoMaestro.Values);
            List<Documento> var_lista_have = new List<Documento>();
            for (int i = 0; i < var_lista_doc.Count; i++)
            {
                if (var_lista_doc[i].IdDocumento == "OTS" || var_lista_doc[i].IdDocumento == "SOL")
                {
                    var_lista_have.Add(var_lista_doc[i]);
                }
            }
            return var_lista_have;
        }

        /// <summary>
        /// Copies every country into a new list; returning a fresh list on each call is what keeps
        /// the combos bound to it independent.
        /// </summary>
        public List<Pais> lista_paises()
        {
            List<Pais> var_lista_doc = new List<Pais>(Globales.PaisMaestro.Values);
            List<Pais> var_lista_have = new List<Pais>();
            for (int i = 0; i < var_lista_doc.Count; i++)
            {
                var_lista_have.Add(var_lista_doc[i]);
            }
            return var_lista_have;
        }

        /// <summary>
        /// Works like lista_documento but keeps the codes "PAS", "CE" and "CIP".
        /// </summary>
        public List<Documento> lista_documento_viaje()
        {
            List<Documento> var_lista_doc = new List<Documento>(Globales.DocumentoMaestro.Values);
            List<Documento> var_lista_have = new List<Documento>();
            for (int i = 0; i < var_lista_doc.Count; i++)
            {
                if (var_lista_doc[i].IdDocumento == "PAS" || var_lista_doc[i].IdDocumento == "CE" || var_lista_doc[i].IdDocumento == "CIP")
                {
                    var_lista_have.Add(var_lista_doc[i]);
                }
            }
            return var_lista_have;
        }

        #endregion


        #region Carga de Interfaz

        /// <summary>
        /// Fills the beneficiary section. var_tramite and var_tramite_inm must already hold the
        /// loaded procedure, because the type, start date and state come from them and not from
        /// beneficario.
        /// </summary>
        public void car_datos_persona(Persona beneficario)
        {
            txtNombre.Text = beneficario.Nombre;
            txtPaterno.Text = beneficario.ApellidoPaterno;
            txtMaterno.Text = beneficario.ApellidoMaterno;
            txtFechaNacimiento.Text = beneficario.FechaNacimiento.ToShortDateString();
            lblcalidadActual.Text = Globales.ServicioRemoto.CalidadMigratoriaLeer(beneficario.IdCalidad).Descripcion;

            // The new-quality controls are hidden first and only shown again in the branch below,
            // so for type 57 they stay hidden.
            label9.Visible = false;
            ctlCalMigNueva.Visible = false;

            // For every other type the pending quality change is read; when none exists, the three
            // fields get empty text. Each field makes its own CalidadMigratoriaLeer call for the
            // same id.
            if (tipoTramite != 57)
            {
                CambioCalMig cambioCalmig = new CambioCalMig();
                cambioCalmig = Globales.ServicioRemoto.CambioCalMigLeer(txtNroTramite.Text, false);
                lblCalidadSolicitada.Text = cambioCalmig != null ? Globales.ServicioRemoto.CalidadMigratoriaLeer(cambioCalmig.IdCalSolicitada).Descripcion : "";
                ctlCalMigNueva.Text = cambioCalmig != null ? Globales.ServicioRemoto.CalidadMigratoriaLeer(cambioCalmig.IdCalSolicitada).Descripcion : "";
                lblTipoCalidad.Text = cambioCalmig != null ? Globales.ServicioRemoto.CalidadMigratoriaLeer(cambioCalmig.IdCalSolicitada).Tipo : "";

                label9.Visible = true;
                ctlCalMigNueva.Visible = true;
            }

            lblPais_Persona.Text = Globales.ServicioRemoto.PaisLeer(beneficario.IdPaisNacionalidad).Nombre;
            lblTipoTramite.Text = Globales.ServicioRemoto.TipoTramiteLeer(var_tramite.IdTipoTramite).Descripcion;
            lblFechaInicio.Text = var_tramite.FechaHora.ToShortDateString();
            lblEstadoActual.Text = nombre_estado(var_tramite_inm.EstadoActual);
            txtasunto.Text = "";
        }

        /// <summary>
        /// Loads the document being challenged and builds its notification number as
        /// NumeroDoc-IdDocumento-suffix; for example NumeroDoc 45 with IdDocumento X at dependency
        /// 112 gives "45-X-JZ17CALLAO". fuera_plazo_reconsideracion later reads
        /// documento_impugnar.FechaEnvio, so this has to run first.
        /// </summary>
        public void mtd_doc_impugnar()
        {
            documento_impugnar = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegadoCppPtp(var_tramite.NumeroTramite); //DOC A IMPUGNAR
            // When the configured dependency is 112, the fixed suffix is used only for documents
            // from 26, 27 or 112; a document from any other dependency leaves lblNroNotificacion
            // with its previous text. int.Parse throws if the configured value is not numeric.
            if (int.Parse(Globales.DependenciaConfigurada) == 112)
            {
                if (documento_impugnar.IdDependencia == "26" || documento_impugnar.IdDependencia == "27" || documento_impugnar.IdDependencia == "112")
                {
                    lblNroNotificacion.Text = documento_impugnar.NumeroDoc + "-" + documento_impugnar.IdDocumento + "-" + "JZ17CALLAO";
                }
            }
            else
            {
                // At any other dependency the suffix is the issuing dependency's PrefijoTramite,
                // read from the service.
                lblNroNotificacion.Text = documento_impugnar.NumeroDoc + "-" + documento_impugnar.IdDocumento + "-" + Globales.ServicioRemoto.DependenciaLeer(documento_impugnar.IdDependencia).PrefijoTramite;
            }
            // FechaEnvio.Value throws InvalidOperationException when the document has no send
            // date, which ends the method before the state label is refreshed.
            lblFechaNotificación.Text = mtd_datetime_texto(documento_impugnar.FechaEnvio.Value);

            // Cargamos el control de Estados
            lblEstadoActual.Text = nombre_estado(Globales.ServicioRemoto.TramiteInmLeer(var_tramite.NumeroTramite, false).EstadoActual);
        }

        #endregion

        #region Funciones de Interfaz

        /// <summary>
        /// Maps a one-letter state code to its label; any other code, including lower case or null,
        /// gives an empty string.
        /// </summary>
        public string nombre_estado(string iniciales)
        {
            string var_estado = iniciales;
            switch (var_estado)
            {
                case "D": { return "DENEGADO"; }
                case "S": { return "SUSTRACCION"; }
                case "B": { return "ABANDONO"; }
                case "P": { return "PENDIENTE"; }
                case "A": { return "APROBADO"; }
                case "R": { return "RECHAZADO"; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Besides blanking the labels, it replaces var_tramite, var_tramite_inm and var_persona
        /// with new empty objects, so later steps read nothing left over from the previous
        /// procedure.
        /// </summary>
        public void limpiar_datos_persona()
        {
            txtNombre.Text = "";
            txtPaterno.Text = "";
            txtMaterno.Text = "";
            txtFechaNacimiento.Text = "";
            lblcalidadActual.Text = "";
            lblCalidadSolicitada.Text = "";
            lblTipoTramite.Text = "";
            lblFechaInicio.Text = "";
            lblEstadoActual.Text = "";
            lblPais_Persona.Text = "";
            lblTipoCalidad.Text= "";
            ctlCalMigNueva.Text= "";

            var_tramite = new Tramite();
            var_tramite_inm = new TramiteInm();
            var_persona = new Persona();

        }

        /// <summary>
        /// Resets the appeal section for a new search: texts, read-only flags, the reception date,
        /// the working entities, the stored PDF images and the button captions all go back to their
        /// starting values.
        /// </summary>
        public void limpiar_datos_recurso()
        {
            //datos impugnador

            lblError.Text = "";
            txtNombreIm.Text = "";
            txtPaternoIm.Text = "";
            txtMaternoIm.Text = "";
            txtsexo_impugnador.Text = "";

            // The impugnador fields become editable again.
            txtNombreIm.ReadOnly = false;
            txtPaternoIm.ReadOnly = false;
            txtMaternoIm.ReadOnly = false;
            txtsexo_impugnador.ReadOnly = false;

            txtNroDoc.Text = "";
            txtNroReferencia.Text = "";

            txtOpinion.Visible = false;
            txtOpinion.Text = "";
            btnNotificacion.Enabled = false;

            dtpFechaRecepcion.Value = DateTime.Today;

            txtNroInforme.Text = "";
            txtFechaEmisionInforme.Text = "";
            txtOperador.Text = "";
            txtDestinatario.Text = "";
            txtNumeroTramite_Informe.Text = "";

            txtNroResolucion.Text = "";
            txtNumTramite.Text = "";
            mtbFechaResolucion.Text = "";

            etapa_actual = new EtapaTramiteInm();
            recurso_reconsideracion = new RecursoAdm();
            documento_impugnar = new DocumentoOficial();

            idRecurso_reconsideracion = 0;

            // With these images null, button1_Click no longer opens a stored PDF and goes back to
            // generating a cédula preview.
            Imagen_Informe = null;
            Imagen_Resolucion = null;
            Imagen_Cedula_Fuera_Plazo = null;
            Imagen_Cedula_Subsanar = null;

            dependencia_resolver = new Dependencia();

            lblFechaNotificación.Text = "";
            lblNroNotificacion.Text = "";

            nombre_desestimado.Text = "";
            paterno_desestimado.Text = "";
            materno_desestimado.Text = "";
            cmbpais_desestimado.Text = "";
            cmbdocidentif_deses.Text = "";
            nroidentif_desestimado.Text = "";
            txt_sexodesestimador.Text = "";
            cmbdocpresenta_desemtimado.Text = "";
            nrodocumento_desestimado.Text = "";
            dtprecepciondesestimado.Text = "";
            chbtitular_desestimado.Checked = false;

            btnNotificacion.Text = "Vista Previa";
            btn_visualizar_resolucion.Text = "Vista Previa - Resolución";
            btnCedulaResolucion.Text = "Vista Previa - Cédula";

            // Grid columns are only cleared when there are some, and the documents grid is unbound
            // before its columns are cleared.
            if (this.dgvDocumentos.Columns.Count > 0)
            {
                this.dgvDocumentos.DataSource = null;
                this.dgvDocumentos.Columns.Clear();
                this.dgvDocumentos.Refresh();
            }

            if (dgvCedulaNotificacion.Columns.Count > 0)
            {
                dgvCedulaNotificacion.Columns.Clear();
            }

            txtNroCedula.Text = "";
            txtDependencia.Text = "";
            txtNroTramiteAgregar.Text = "";
            txtDestinatarios.Text = "";

            txtTipoDocumento.Text = "";
            documento_resolucion = new DocumentoOficial();
            documento_informe = new DocumentoOficial();

            inm_ListaDocumento = null;
            txtasunto.Text = "";
            lblCambioTexto.Text = "";
        }

        /// <summary>
        /// Maps a dependency id to the group it belongs to and says whether that group matches the
        /// configured dependency; ids not in the table are compared as they are. Example: "101"
        /// maps to "25", so it is accepted when the configured value is "25" or "6" and rejected
        /// when it is "112".
        /// </summary>
        public bool evaluar_dependencia(string iddependencia)
        {
            string numerodependencia ="";
            switch (iddependencia)
            {
                case "112": numerodependencia = "112"; break;
                case "26": numerodependencia = "112"; break;
                case "27": numerodependencia = "112"; break;
                case "101": numerodependencia = "25"; break;
                case "90": numerodependencia = "25"; break;
                case "102": numerodependencia = "25"; break;
                case "15": numerodependencia = "15"; break;
                case "MCC": numerodependencia = "15"; break;
                case "62": numerodependencia = "62"; break;
                case "ILO": numerodependencia = "62"; break;
                case "40": numerodependencia = "40"; break;
                case "MCH": numerodependencia = "40";break;
                default: numerodependencia = iddependencia; break;
            }
            // A configured "6" is the one case that accepts two groups, its own and "25". Only the
            // configured value is trimmed; iddependencia must match the cases exactly.
            if  (Globales.DependenciaConfigurada.Trim() == "6")
            {
                if (numerodependencia == "6" || numerodependencia == "25")
                    return true;
                else
                    return false;
            }
            else
            {
                if (numerodependencia == Globales.DependenciaConfigurada.Trim() )
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Converts an upper-case Spanish month abbreviation with its trailing dot to 1–12. The
        /// match is exact, so "mar." or "MAR" fall through, and any unmatched text returns 12, the
        /// same as "DIC.".
        /// </summary>
        public int mes_numero(string var_mes)
        {
            if (var_mes == "ENE.")
            { return 1; }

            if (var_mes == "FEB.")
            { return 2; }

            if (var_mes == "MAR.")
            { return 3; }

            if (var_mes == "ABR.")
            { return 4; }

            if (var_mes == "MAY.")
            { return 5; }

            if (var_mes == "JUN.")
            { return 6; }

            if (var_mes == "JUL.")
            { return 7; }

            if (var_mes == "AGO.")
            { return 8; }

            if (var_mes == "SEP.")
            { return 9; }

            if (var_mes == "OCT.")
            { return 10; }

            if (var_mes == "NOV.")
            { return 11; }

            if (var_mes == "DIC.")
            { return 12; }

            return 12;
        }

        public DateTime fecha_notificacion()
        {
            //trae la cedula
            DocumentoOficial var_doc_cedula = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(txtNroTramite.Text.ToString(), "58");
            // Reads the CDN document of the procedure and rebuilds its date from the text form,
            // expecting day, month abbreviation and year separated by single spaces; "05 MAR.
            // 2021" gives 5 March 2021.
            DocumentoBandeja documento = Globales.ServicioRemoto.ConsultaDocumentoTemporal(txtNroTramite.Text.ToString(), "CDN");
            string[] words = new string[3];
            words = documento.FechaDocumento.ToString().Split(' ');

            DateTime fecha = new DateTime(2000, 01, 01);

            // Fewer than three parts throws IndexOutOfRangeException and a non-numeric day or year
            // throws FormatException; the default of 1 January 2000 is the date
            // diferencia_bandeja_recepcion treats as having no notification.
            if (words.Length > 0)
            {
                int dia = int.Parse(words[0]);
                int mes = mes_numero(words[1]);
                int anio = int.Parse(words[2]);
                DateTime dt = new DateTime(anio, mes, dia);
                fecha = dt;
            }
            return fecha;
        }

        /// <summary>
        /// Counts calendar days from the notification date to the reception date with both ends
        /// included: notification 1 March and reception 3 March gives 3. A reception date before
        /// the notification gives 0. When the notification year is 2000 it returns 1000 instead.
        /// </summary>
        public int diferencia_bandeja_recepcion()
        {
            int var_int = 0;

            if (fecha_notificacion_tramite.Year != 2000)
            {
                for (DateTime day = fecha_notificacion_tramite; day <= dtpFechaRecepcion.Value; day = day.AddDays(1))
                {
                    var_int = var_int + 1;
                }
                return var_int;

            }
            else
            {
                var_int = 1000;
                return var_int;


            }


        }

        /// <summary>
        /// Returns true and shows "Recurso Fuera de Plazo." when the reception date is after the
        /// last allowed date. It only checks when the challenged document has a send date and the
        /// reception picker is enabled; otherwise it returns false without touching lblError.
        /// </summary>
        public bool fuera_plazo_reconsideracion()
        {

            if (documento_impugnar.FechaEnvio != null)
            {
                if (dtpFechaRecepcion.Enabled)
                {
                    int plazo_legal = 0;
                    plazo_legal = int.Parse(Globales.ParametroMaestro["PLZ_DIAS_RECONS"]);
                    DateTime var_fecha_cedula_denegado = new DateTime();
                    Tramite tra = new Tramite();
                    tra = Globales.ServicioRemoto.TramiteLeer(txtNroTramite.Text);
                    // The service computes the last allowed date from the send date, the
                    // PLZ_DIAS_RECONS term, the configured dependency and the procedure type read
                    // just above.
                    var_fecha_cedula_denegado = Globales.ServicioRemoto.FechaHabilReconsideracion(documento_impugnar.FechaEnvio.Value, plazo_legal, Globales.DependenciaConfigurada.ToString(),Convert.ToInt32(tra.IdTipoTramite));
                    sFecha = documento_impugnar.FechaEnvio.Value.ToString();
                    // Only the date parts are compared, so a reception on the last allowed day
                    // itself is in time, while one day later makes Compare positive.
                    if (DateTime.Compare(dtpFechaRecepcion.Value.Date, var_fecha_cedula_denegado.Date) > 0)
                    {
                        lblError.Text = "Recurso Fuera de Plazo.";
                        return true;
                    }
                    else
                    {
                        lblError.Text = "";
                        return false;
                    }
                }
                else
                { return false; }
            }
            else
            { return false; }

        }

        /// <summary>
        /// Returns the fixed text for a numeric dependency code; any code not listed gives an empty
        /// string.
        /// </summary>
        private string DependenciaSufijo(int sufijo)
        {
            string DepSufijo ="";
            if (sufijo == 51)
            {
                DepSufijo = "MIGRACIONES-JZAQP";
            }
            else if (sufijo == 15)
            {
                DepSufijo = "MIGRACIONES-JZCHY";
            }
            else if (sufijo == 47)
            {
                DepSufijo = "MIGRACIONES-JZCHM";
            }
            else if (sufijo == 48)
            {
                DepSufijo = "MIGRACIONES-JZCUS";
            }
            else if (sufijo == 62)
            {
                DepSufijo = "MIGRACIONES-JZILO";
            }
            else if (sufijo == 35)
            {
                DepSufijo = "MIGRACIONES-JZIQT";
            }
            else if (sufijo == 6)
            {
                DepSufijo = "MIGRACIONES-JZPIU";
            }
            else if (sufijo == 43)
            {
                DepSufijo = "MIGRACIONES-JZPMA";
            }
            else if (sufijo == 40)
            {
                DepSufijo = "MIGRACIONES-JZPUC";
            }
            else if (sufijo == 69)
            {
                DepSufijo = "MIGRACIONES-JZPUN";
            }
            else if (sufijo == 65)
            {
                DepSufijo = "MIGRACIONES-JZTAC";
            }
            else if (sufijo == 20)
            {
                DepSufijo = "MIGRACIONES-JZTRU";
            }
            else if (sufijo == 1)
            {
                DepSufijo = "MIGRACIONES-JZTUM";
            }
            else if (sufijo == 83)
            {
                DepSufijo = "MIGRACIONES-JZTAR";
            }
            else if (sufijo == 90)
            {
                DepSufijo = "MIGRACIONES-ODMIR";
            }
            else if (sufijo == 101)
            {
                DepSufijo = "MIGRACIONES-ODPO";
            }
            else if (sufijo == 102)
            {
                DepSufijo = "MIGRACIONES-ODPS";
            }
            return DepSufijo;
        }

        /// <summary>
        /// Previews a cédula. A stored out-of-term PDF takes priority, then a stored subsanar PDF;
        /// only when neither is stored does it generate one, and only when chbNoAdmitido is
        /// checked. Any exception, whether from file access, the service or the report, ends in the
        /// same message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (Imagen_Cedula_Fuera_Plazo != null)
                {
                    // The stored object must be a byte array; otherwise the cast throws and
                    // control goes to the catch.
                    Byte[] pdf_1 = (Byte[])Imagen_Cedula_Fuera_Plazo;
                    string var_directorio;
                    string sRutaPDF = "";
                    string sRutaDabidativo;
                    sRutaDabidativo = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    var_directorio = System.IO.Path.GetTempPath();
                    sRutaPDF = var_directorio + "PDFCDNOUTDATE" + var_tramite.NumeroTramite + ".pdf";
                    // If a temp file from an earlier preview exists, it is deleted first; then the
                    // PDF is written and opened. The file name includes the procedure number, so
                    // each procedure has its own file.
                    if (System.IO.File.Exists(sRutaPDF))
                    {
                        System.IO.File.Delete(sRutaPDF);
                    }
                    {
                        string str = sRutaPDF;
                        FileStream fs = new FileStream(str, FileMode.Create, FileAccess.Write);
                        fs.Write(pdf_1, 0, pdf_1.Length);
                        fs.Close();
                        // Starting a Process on the .pdf path opens it with the viewer associated
                        // with that extension; Close only releases this handle and leaves the
                        // viewer open.
                        System.Diagnostics.Process proceso = new System.Diagnostics.Process();
                        proceso.StartInfo.FileName = sRutaPDF;
                        proceso.Start();
                        proceso.Close();
                    }
                }
                else if (Imagen_Cedula_Subsanar != null)
                {
                    Byte[] pdf_1 = (Byte[])Imagen_Cedula_Subsanar;
                    string var_directorio;
                    string sRutaPDF = "";
                    string sRutaDabidativo;
                    sRutaDabidativo = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    var_directorio = System.IO.Path.GetTempPath();
                    // A different file prefix keeps this preview from overwriting the out-of-term
                    // preview of the same procedure.
                    sRutaPDF = var_directorio + "PDFCDNSUBSANAR" + var_tramite.NumeroTramite + ".pdf";
                    if (System.IO.File.Exists(sRutaPDF))
                    {
                        System.IO.File.Delete(sRutaPDF);
                    }
                    {
                        string str = sRutaPDF;
                        FileStream fs = new FileStream(str, FileMode.Create, FileAccess.Write);
                        fs.Write(pdf_1, 0, pdf_1.Length);
                        fs.Close();
                        System.Diagnostics.Process proceso = new System.Diagnostics.Process();
                        proceso.StartInfo.FileName = sRutaPDF;
                        proceso.Start();
                        proceso.Close();
                    }
                }
                else
                {
                    if (chbNoAdmitido.Checked == true)
                    {
                        if (fuera_plazo_reconsideracion() == true)
                        {
                            // For an out-of-term appeal the dependency is refreshed before the
                            // service builds the cédula text; no opinion is sent, the flag is
                            // false and the template parameter is CDN_PLAZ_RECONS.
                            mtd_actualizar_dependencia();
                            lblError.Text = "Fuera de Plazo.";
                            // The returned dictionary must hold the cabecera, fecha, cuerpo,
                            // usuario, gerencia and sano entries read below; a missing key throws
                            // KeyNotFoundException.
                            Dictionary<string, object> result = Globales.ServicioRemoto.NotificacionCedulaReconsideracionBase(var_tramite.NumeroTramite, "X", this.dtpFechaRecepcion.Value, Globales.UsuarioActual.IdOperador, "", "", this.id_tipo_reconsideracion.ToString(), false, Globales.ParametroMaestro["CDN_PLAZ_RECONS"].ToString());

                            rptCedulaNotifRE rpt = new rptCedulaNotifRE();
                            string cuerpo_notificacion = result["cuerpo"].ToString() + "\n\n" + result["usuario"].ToString() + "\n\n" + result["gerencia"].ToString();

                            List<CodigoBarraRpt> list = new List<CodigoBarraRpt>();
                            CodigoBarraRpt codigorpt = new CodigoBarraRpt();
                            // The procedure number is drawn as a Code 39 barcode, converted to a
                            // byte array through ImageConverter, and passed as the single row of
                            // the report's data source.
                            var barcode = new Barcode39();
                            barcode.Code = var_tramite.NumeroTramite;
                            var img = barcode.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
                            var converter = new ImageConverter();
                            codigorpt.CodigoBarra = (Byte[])converter.ConvertTo(img, typeof(Byte[]));
                            list.Add(codigorpt);

                            rpt.SetDataSource(list);
                            rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                            rpt.SetParameterValue("Cedula", result["cabecera"].ToString());
                            rpt.SetParameterValue("Fecha", result["fecha"].ToString());
                            rpt.SetParameterValue("Mensaje", cuerpo_notificacion);
                            // NumeroTramite is set a second time; this later value, taken from
                            // txtNroTramite, is the one the report keeps.
                            rpt.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                            // EncabezadoAnoLeer is called twice with the same sano to fill the
                            // decade and year-name parameters.
                            rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(result["sano"].ToString()).Decenio);
                            rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(result["sano"].ToString()).Nombre);

                            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = true }, rpt, this);
                        }
                        else
                        {
                            // An in-term rejection needs the reasons in txtOpinion; they are sent
                            // with the flag set to true and the CDN_SUBS_RECONS template, and
                            // without them only an error text is shown.
                            if (txtOpinion.Text != "")
                            {
                                Dictionary<string, object> result = Globales.ServicioRemoto.NotificacionCedulaReconsideracionBase(var_tramite.NumeroTramite, "X",
                                    this.dtpFechaRecepcion.Value, Globales.UsuarioActual.IdOperador, this.txtOpinion.Text, "",
                                    this.id_tipo_reconsideracion.ToString(), true, 
                                    Globales.ParametroMaestro["CDN_SUBS_RECONS"].ToString());

                                rptCedulaNotifRE rpt = new rptCedulaNotifRE();
                                string cuerpo_notificacion = result["cuerpo"].ToString() + "\n\n" + result["usuario"].ToString() + "\n\n" + result["gerencia"].ToString();

                                List<CodigoBarraRpt> list = new List<CodigoBarraRpt>();
                                CodigoBarraRpt codigorpt = new CodigoBarraRpt();
                                Barcode39 barcode = new Barcode39();
                                barcode.Code = var_tramite.NumeroTramite;
                                Image img = barcode.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
                                ImageConverter converter = new ImageConverter();
                                codigorpt.CodigoBarra = (Byte[])converter.ConvertTo(img, typeof(Byte[]));
                                list.Add(codigorpt);

                                rpt.SetDataSource(list);
                                rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                                rpt.SetParameterValue("Cedula", result["cabecera"].ToString());
                                rpt.SetParameterValue("Fecha", result["fecha"].ToString());
                                rpt.SetParameterValue("Mensaje", cuerpo_notificacion);
                                rpt.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                                rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(result["sano"].ToString()).Decenio);
                                rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(result["sano"].ToString()).Nombre);

                                Impresion.Preliminar(new ParametrosDevice { MostrarDevice = true }, rpt, this);

                            }
                            else
                            {

                                lblError.Text = "Indique los motivos de la inadmisión del recurso.";
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }



        #endregion



    }
}
