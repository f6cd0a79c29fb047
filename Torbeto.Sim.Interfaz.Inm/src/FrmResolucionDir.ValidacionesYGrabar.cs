/*
 * Checks the entry fields of a resolution form, saves a resolution for a loaded procedure, and
 * stamps the resolution number and place/date onto page 1 of a PDF copy. The procedure-number
 * validator loads m_tramiteInm, and cmdGrabar_Click reads it, so a procedure must be validated
 * before saving. cmdGrabar_Click first decides through JZLima and FcJZ whether the configured
 * dependency may save. It then runs Validar and GrabarResolucion, records requirements for a
 * denial, and updates labels and button states. crear_pdf_resolucion whitens a band with
 * EmptyTextBoxSimple and then writes into a column from GenerateTextBox02, both on the
 * over-content of the same stamper page.
 */
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DV1Generator;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Seguridad;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

using Document = iTextSharp.text.Document;
using Font = iTextSharp.text.Font;
using Rectangle = iTextSharp.text.Rectangle;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDir : System.Windows.Forms.Form
	{
		private Texto ctlNroTramite;
		private Texto ctlNroOficio;
		private Label LblResolucion;
		private Label lblDesTramite;
		private Button cmdBuscarDoc;
		public Texto ctlDocumentoRef;
		public Texto ctlIdDocumentoRef;
		public MaskedTexto mkdFechaDocRef;
		private Button cmdImprimir;
		private Button cmdSalir;
		private Label lblMensaje;
		private GroupBox grupoIniciales;
		private Button ctlElimInf;
		private Button cmdSustento;
		private Label lblmsjTitulo;
		/// <summary>
		/// Procedure loaded in ctlNroTramite_Validating; it stays null until a non-empty procedure
		/// number is validated, and cmdGrabar_Click reads its members without a null check.
		/// </summary>
		private TramiteInm m_tramiteInm;
		private CambioCalMig m_cambioCalidad;
		private DocumentoOficial m_documento;
		/// <summary>
		/// When not null, ctlNroOficio_Validating skips the office-number check entirely.
		/// </summary>
		private DocumentoOficial m_documentoOld;
		/// <summary>
		/// Read before and after saving; whether it is null chooses between the plain and the
		/// "Gerencia" wording of the save message and date label.
		/// </summary>
		private DocumentoOficial t_DocumentoResolucion;
		private List<Documento> colDocumento = null;
		/// <summary>
		/// Zero means no override was granted; the dependency checks in cmdGrabar_Click set it to
		/// 100 or 200, and only the zero case runs the prefix and cutoff checks.
		/// </summary>
		private int JZLima;
		/// <summary>
		/// Cutoff compared with the procedure's FechaHora: earlier procedures are handled
		/// differently from those on or after this date.
		/// </summary>
		private DateTime FcJZ;
        /// <summary>
        /// Accepts a parseable date that is not after today, or the untouched empty mask; anything
        /// else shows a message, resets the mask and refocuses, without setting e.Cancel.
        /// </summary>
        private void mkdFechaDocRef_Validating(object sender, CancelEventArgs e)
        {
            DateTime fecha;
            var fechaL = Globales.ServicioRemoto.FechaActual().Date;

            if (DateTime.TryParse(mkdFechaDocRef.Text, out fecha))
            {

                if (DateTime.Parse(mkdFechaDocRef.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("La Fecha del documento de referencia no puede ser mayor a la fecha actual.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mkdFechaDocRef.Text = "__/__/____";
                    mkdFechaDocRef.Focus();
                    return;
                }
            }
            else
            {
                // The blank mask text is tolerated so the field can be left empty.
                if (this.mkdFechaDocRef.Text != "  /  /")
                {
                    MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mkdFechaDocRef.Text = "__/__/____";
                    mkdFechaDocRef.Focus();
                }
            }

        }

        private void ctlIdDocumentoRef_KeyDown(object sender, KeyEventArgs e)
		{
			// F12 opens the same document lookup as the search button.
			if (e.KeyCode == Keys.F12)
			{
				cmdBuscarDoc_Click(cmdBuscarDoc, new EventArgs());
			}
		}

		private void ctlIdDocumentoRef_TextChanged(object sender, EventArgs e)
		{
			// Searches with exact comparison on every text change, so partial typing runs a lookup
			// per keystroke.
			BuscarDocumento(ctlIdDocumentoRef.Text, TipoComparacion.Igual);
		}

		private void ctlIdDocumentoRef_Validating(object sender, CancelEventArgs e)
		{
			// A value with no exact match is cleared when the field loses focus.
			if (!BuscarDocumento(ctlIdDocumentoRef.Text, TipoComparacion.Igual))
			{
				ctlIdDocumentoRef.Text = "";
			}
		}

		private void ctlNroOficio_Validating(object sender, CancelEventArgs e)
		{
			// The number is checked only when it is non-empty and no earlier document is loaded;
			// on failure the focus returns to the field.
			if (!(ctlNroOficio.Text == "") && !(m_documentoOld != null) && !ValidarNroOficio())
			{
				ctlNroOficio.Focus();
			}
		}

		private void ctlNroTramite_Validating(object sender, CancelEventArgs e)
		{
			if (!(ctlNroTramite.Text == ""))
			{
				m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text, especial: false);
				// Types 92 and 93 get fixed labels; every other type shows the description read
				// from the service.
				if (m_tramiteInm.IdTipoTramite == 92)
				{
					lblDesTramite.Text = "PTP - VENEZOLANOS";
				}
				else if (m_tramiteInm.IdTipoTramite == 93)
				{
					lblDesTramite.Text = "PTP - EXTRANJERO CON HIJO PERUANO";
				}
				else
				{
					lblDesTramite.Text = m_tramiteInm.DescTipoTramite;
				}
			}
		}

		private void ctlAsunto_Validating(object sender, CancelEventArgs e)
		{
		}

		private void cmdSalir_Click(object sender, EventArgs e)
		{
			// A blank document number is filled from the office-number field, and the dialog
			// returns OK only if a non-blank number results. For example, NumeroDoc null with the
			// field "15" becomes "15" and returns OK, while both blank return Cancel.
			if (m_documento != null)
			{
				if (m_documento.NumeroDoc == null || m_documento.NumeroDoc.Trim() == "")
				{
					m_documento.NumeroDoc = ctlNroOficio.Text;
				}
				if (m_documento.NumeroDoc != null && m_documento.NumeroDoc.Trim() != "")
				{
					DialogResult = DialogResult.OK;
				}
				else
				{
					DialogResult = DialogResult.Cancel;
				}
				// Dispose runs after DialogResult is set, so the caller still receives the result.
				Dispose();
			}
			else
			{
				DialogResult = DialogResult.Cancel;
				Dispose();
			}
		}

		private void cmdBuscarDoc_Click(object sender, EventArgs e)
		{
			FrmListaSmall<Documento> frmListaSmallEx = new FrmListaSmall<Documento>(colDocumento, "Documento Oficial");
			frmListaSmallEx.BrowseColumns.Add(new BrowseColumnClass("IdDocumento", "Código", 50, 0));
			frmListaSmallEx.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Nombre", 200, 1));
			// Setting Text below raises ctlIdDocumentoRef_TextChanged, which runs an exact lookup
			// for the chosen id.
			if (frmListaSmallEx.ShowDialog() == DialogResult.OK)
			{
				ctlIdDocumentoRef.Tag = frmListaSmallEx.Result.IdDocumento;
				ctlIdDocumentoRef.Text = frmListaSmallEx.Result.IdDocumento;
				ctlDocumentoRef.Text = frmListaSmallEx.Result.Descripcion;
			}
			frmListaSmallEx.Dispose();
		}
        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            x_ListaPermiso = Globales.ServicioRemoto.BuscarOperadorPorCodigo(Globales.UsuarioActual.IdOperador);
            // Reads any existing resolution document of the parameterised type for this procedure
            // before the permission checks run.
            t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            var r_DependenciaJefaturaZonal = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            #region VALIDAR SI LA DEPENDENCIA SE ENCUENTRA ADMITIDO PARA GRABAR LA RESOLUCION POR LA JEFATURA ZONAL
            //Valida dependencia no sea lima 
            if (m_tramiteInm.IdDependencia.Trim() != "25" && r_DependenciaJefaturaZonal.IdDependencia.Trim() == "25")
            {
                //Si el trámite fue registrado antes de la fecha de cambio, se aperturará en Lima
                if (m_tramiteInm.FechaHora < FcJZ)
                {
                    //Límite para hacer la opertaividad desde Lima
                    this.JZLima = 100;
                }
                //Valida que la DB de la JZ sea Lima
                if (Globales.UsuarioActual.IdDependencia.Trim() == "25")
                {
                    //Sede Central Apertura Tramite Anitrior a la fecha de corte
                    if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
                    {
                        this.JZLima = 100;
                    }
                    //Frontera Intl Loreto
                    if (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                    {
                        this.JZLima = 100;
                    }
                    //Frontera Intl Tacna
                    if (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                    {
                        this.JZLima = 100;
                    }
                }
            }
            //Si el tramite es realizado en otra JZ y se tratará de guardar la resolución en Lima entonces no se permitirá 
            if (JZLima == 0)
            {
                // The first two characters of the procedure number must equal the trimmed prefix
                // of the configured dependency; a number shorter than two characters throws here.
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) != r_DependenciaJefaturaZonal.PrefijoTramite.Trim())
                {
                    MessageBox.Show("Solamente se puede Grabar el Número de Resolución en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora < FcJZ)
                {
                    MessageBox.Show("No se puede Grabar.\nEl trámite fue registrado antes de la fecha de cambio\npara los nuevos trámites en las Jefaturas Zonales.\nVer el trámite en la sede Central de Lima.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Procedures on or after the cutoff from a dependency other than "25" are allowed
                // and marked with 200.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora >= FcJZ)
                {
                    //Límite para hacer la opertaividad desde la JZ
                    this.JZLima = 200;
                }
            }
            #endregion VALIDAR SI LA DEPENDENCIA SE ENCUENTRA ADMITIDO PARA GRABAR LA RESOLUCION POR LA JEFATURA ZONAL

            // Order matters: the dependency rules run first, then Validar, then GrabarResolucion,
            // and any false result leaves the form unchanged.
            if (!Validar())
            {
                return;
            }
            if (!GrabarResolucion())
            {
                return;
            }
            // The denial branch runs only after a successful save, so a failure here cannot undo
            // it; any exception is swallowed.
            if (lblmsjTitulo.Text == "Denegar")
            {
                try
                {

                    DataTable dtReq = new DataTable();
                    // Uses the observation of the first requirement detail, so the list must hold
                    // at least one entry for this branch to do anything before the exception is
                    // caught.
                    dtReq = Globales.ServicioRemoto.InstRequisitoNoPresentado(DocOficial, m_tramiteInm.NumeroTramite, Globales.UsuarioActual.IdSesion, m_listaDetalleReq[0].sObservacion.ToString());
                    if (dtReq.Rows.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        foreach (ExpedienteRevisorDetalle det in m_listaDetalleReq)
                        {
                            if (det.bPresentado)
                            {
                                // Each requirement flagged bPresentado is linked to the header id
                                // read from the first column of the first returned row.
                                dt = Globales.ServicioRemoto.InstRequisitoNoPresentadoDet(Convert.ToInt32(dtReq.Rows[0].ItemArray[0]), det.nIdRequisito, Globales.UsuarioActual.IdSesion);
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            // The supporting-document button depends on an office number being present; a later
            // rule may still enable it.
            if (ctlNroOficio.Text != "")
            {
                cmdSustento.Enabled = true;
            }
            else
            {
                cmdSustento.Enabled = false;
            }
            // Read again after saving so the message and label reflect the document now stored.
            t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            string result = "";

            //Calidad Tipo Convenio aprobada en sub gerencia <valor por defecto>
            if (m_tramiteInm.IdTipoTramite == 58)
            {
                String IsOmiteGerencia = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(r_DependenciaJefaturaZonal.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
                string IdCalAnterior = "";
                string IdCalSolicitada = "";
                IdCalAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
                IdCalSolicitada = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString();
                // This calidad combination, with the dependency flag "1", shows the subgerencia
                // message and leaves LblResolucion unchanged.
                if ((IdCalAnterior == "286" || IdCalAnterior == "287") && IdCalSolicitada == "317" && IsOmiteGerencia == "1")
                {
                    lblMensaje.Text = "Se guardó datos de Resolución de Subgerencia con exito";
                }
                else
                {
                    // An existing resolution gives an empty suffix and "Fecha R. :"; otherwise the
                    // text says "Gerencia", and the label uses "R.G." for dependency "25" and
                    // "R.JZ." for others.
                    result = ((t_DocumentoResolucion != null) ? "" : "Gerencia");
                    if (m_tramiteInm.IdDependencia.Trim() == "25")
                    {
                        LblResolucion.Text = ((t_DocumentoResolucion != null) ? "Fecha R. :" : "Fecha R.G. :");
                    }
                    else
                    {
                        LblResolucion.Text = ((t_DocumentoResolucion != null) ? "Fecha R. :" : "Fecha R.JZ. :");
                    }
                    lblMensaje.Text = "Se guardó datos de Resolución " + result + " con exito";
                }
            }
            else
            {
                result = ((t_DocumentoResolucion != null) ? "" : "Gerencia");
                // For other procedure types, the label follows the same null test, but the "R.G."
                // form applies regardless of dependency.
                LblResolucion.Text = ((result == "") ? "Fecha R. :" : "Fecha R.G. :");
                lblMensaje.Text = "Se guardó datos de Resolución " + result + " con exito";
            }

            //Validación para apertura de modulo para espera desde lima
            string DepArea = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim());
            // The parameter must hold a convertible date or Convert.ToDateTime throws, which ends
            // the click after the save has already succeeded.
            DateTime DepFecha = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim()));
            DocOficialRGImprAban r_DocOficialRGImprAban = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
            // Can enable the supporting-document button even when the office number is empty,
            // overriding the earlier choice.
            if (DepArea == "1" && m_tramiteInm.IdTipoTramite == 58 && m_tramiteInm.FechaHora >= DepFecha.Date && r_DocOficialRGImprAban != null)
            {
                cmdSustento.Enabled = true;
            }
            // Inputs are locked and printing is enabled only after a complete save.
            grupoIniciales.Enabled = false;
            cmdImprimir.Enabled = true;
            cmdSalir.Focus();
            if (ctlNroOficio.Text.Trim() != "")
            {
                ctlElimInf.Enabled = true;
            }
        }
        private void crear_pdf_resolucion(string pdfSinNumero, string pdfConNumero, DocumentoOficial doc)
        {
            // The unnumbered PDF is only read; the numbered copy is created or overwritten at
            // pdfConNumero, and only page 1 is changed.
            PdfReader reader = new PdfReader(pdfSinNumero);
            PdfStamper stamper = new PdfStamper(reader, new FileStream(pdfConNumero, FileMode.Create));
            Rectangle pageSize = reader.GetCropBox(1);
            Rectangle rect = new Rectangle(40f, 660f, 510f, 630f);

            // Borro el area de texto borrando el fondo donde voy a escribir 
            EmptyTextBoxSimple(stamper, 1, boxArea: rect);
            // Obtengo y defino los atributos del cuadro de texto
            ColumnText ct = GenerateTextBox02(stamper, 1, rect);
            //Variables
            string valor_fecha = "";
            string valor_numeReso = "";
            string oficina = "";
            var dtt1 = Globales.ServicioRemoto.GetDatosOperador(Globales.UsuarioActual.IdOperador);
            String OficinaNombre = "";
            // OficinaNombre stays empty when the operator lookup returns no rows or the station
            // belongs to dependencies 90, 101, 102 or 25; an empty value selects the first number
            // format.
            if (dtt1.Rows.Count > 0)
            {
                if (Globales.EstacionActual.IdDependencia.Trim() == "90" || Globales.EstacionActual.IdDependencia.Trim() == "101" || Globales.EstacionActual.IdDependencia.Trim() == "102" || Globales.EstacionActual.IdDependencia.Trim() == "25")
                {
                    OficinaNombre = "";
                }
                else
                {
                    OficinaNombre = "JEFATURA ZONAL DE " + Globales.EstacionActual.NombreDependencia.ToUpper();
                }
            }
            if (OficinaNombre == "")
            {
                // Only an exactly empty NumeroDoc falls back to the office-number field. For
                // example, NumeroDoc "15" gives "N° 15-" followed by the current year and
                // "-MIGRACIONES-SM-IN-COORD-PTP-3".
                if (doc.NumeroDoc == "")
                {
                    valor_numeReso = "N° " + ctlNroOficio.Text +
                   "-" + System.DateTime.Now.Year.ToString() +
                   "-MIGRACIONES-SM-IN-COORD-PTP-3";
                }
                else
                {
                    valor_numeReso = "N° " + doc.NumeroDoc +
                   "-" + System.DateTime.Now.Year.ToString() +
                   "-MIGRACIONES-SM-IN-COORD-PTP-3";
                }
                
            }
            else
            {
                // The zonal format puts the uppercased sigla of the configured dependency after
                // "JZ".
                var inidicador = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
                if (doc.NumeroDoc == "")
                {
                    valor_numeReso = "N° " + ctlNroOficio.Text +
                       "-" + System.DateTime.Now.Year.ToString() +
                       "-MIGRACIONES-JZ" + inidicador.ToUpper() + "-PTP-3";
                }
                else 
                {
                    valor_numeReso = "N° " + doc.NumeroDoc +
                       "-" + System.DateTime.Now.Year.ToString() +
                       "-MIGRACIONES-JZ" + inidicador.ToUpper() + "-PTP-3";
                }
                 
            }
            // The place comes from the configured dependency and is followed by the current time
            // rendered by mtd_datetime_texto.
            oficina = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            //Registro 02
            valor_fecha = oficina + ", " + mtd_datetime_texto(System.DateTime.Now);
            //INICIO. FORMA UTILIZAR VARIOS FORMATOS Y TAMAÑOS DE LETRAS.
            Phrase texto = new Phrase();
            // Number and place/date share one bold Arial 12 chunk, split onto two lines by the
            // newline.
            texto.Add(new Chunk(valor_numeReso + "\n" + valor_fecha, FontFactory.GetFont("Arial", 12, iTextSharp.text.Font.BOLD)));
            Phrase frase2 = new Phrase();

            //FIN. FORMA UTILIZAR VARIOS FORMATOS Y TAMAÑOS DE LETRAS.
            ct.Alignment = Element.ALIGN_CENTER;
            ct.AddText(texto);
            // Lays out as much of the text as fits in the column set by GenerateTextBox02.
            ct.Go();
            // Cerrar el stamper para escritura, sin cerrar no se guardan los cambios
            stamper.Close();

            // Cerrar el reader para liberar la memoria
            reader.Close();
        }
        /// <summary>
        /// Returns a column bound to the page's over-content; its bounds are the fixed coordinates
        /// 100,665 to 510,520 rather than values taken from boxArea.
        /// </summary>
        private ColumnText GenerateTextBox02(PdfStamper stamper, int pageNumber, Rectangle boxArea)
        {
            // Creo un adaptador para el stamper y pueda escribir sobre el
            PdfContentByte cb = stamper.GetOverContent(pageNumber);

            // Creo un ColumnText que voy a usar para el texto
            ColumnText ct = new ColumnText(cb);
            ct.SetSimpleColumn(100, 665, 510, 520);

            return ct;
        }
        /// <summary>
        /// Paints an opaque white rectangle over the page's existing content to hide whatever lies
        /// beneath before new text is written there.
        /// </summary>
        private void EmptyTextBoxSimple(PdfStamper stamper, int pageNumber, Rectangle boxArea)
        {
            //Destructor del texto; capa de puro color blanco

            // Obtengo los datos de que voy a escribir sobre el PDF
            PdfContentByte cb = stamper.GetOverContent(pageNumber);
            // Me aseguro de realizar el trabajo en la capa "ocupar-todos-los bytes"
            cb.SaveState();

            // Dibujo y pinto de color blanco el rectangulo que me va a servir para escribir texto
            cb.SetColorFill(new iTextSharp.text.BaseColor(255, 255, 255));
            cb.Rectangle(boxArea.Left, boxArea.Bottom, boxArea.Width, boxArea.Height);
            cb.Fill();

            cb.RestoreState();
        }
    }
}
