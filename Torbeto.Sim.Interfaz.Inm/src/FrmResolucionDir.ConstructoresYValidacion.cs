/*
 * Fills and checks a form for entering or editing a resolution document tied to an immigration
 * procedure. Two constructors load an existing DocumentoOficial into m_documentoOld and the
 * controls. The third starts a new document and takes the addressee from the procedure's person
 * record. Whether m_documentoOld is null steers later code: the OBSERVACION_ methods prefill
 * observations only when there is no earlier text, and Validar blocks an existing resolution only
 * for new documents. LlenarMaestros must fill colDocumento before BuscarDocumento searches it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmResolucionDir : Form
	{
		/// <summary>
		/// Opens an existing document for editing. CargarResolucion runs before the document fields
		/// are copied, so those copies take precedence over anything it writes to the same
		/// controls.
		/// </summary>
		public FrmResolucionDir(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, DocumentoOficial c_docOficial, string c_TipoRes, string IdVisualizar, string idEtapa, String TITULO, bool etiquetas)
		{
			InitializeComponent();

			m_tramiteInm = c_tramiteInm;
			this.m_documentoOld = c_docOficial;
			this.m_cambioCalidad = c_CambioCalidad;
			this.m_TipoRes = c_TipoRes;

			ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            // Procedure types 92 and 93 get fixed label text; every other type shows the
            // description carried by the procedure.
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

            // Both dependency controls read the same entry of the dependency master, keyed by the
            // configured dependency.
            ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
			ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

			CargarResolucion(c_tramiteInm.NumeroTramite);

			ctlNroOficio.Text = m_documentoOld.NumeroDoc;
			if (ctlNroOficio.Text.Trim() != "")
			{
				cmdImprimir.Enabled = true;
			}

			if (m_documentoOld != null)
			{
				cmdImprimir.Enabled = true;
			}

			mkdFechaEmision.Text = Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
			// A null send date shows the empty mask pattern instead of a date.
			mkdFechaEnvio.Text = m_documentoOld.FechaEnvio == null ? "__/__/____" : Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
			ctlDestinatario.Text = m_documentoOld.Destinatario;
			ctlAsunto.Text = m_documentoOld.Sumilla;
			ctlObservaciones.Text = m_documentoOld.Observaciones;
			// The reference date is handled the same way as the send date: null becomes the empty
			// mask.
			mkdFechaDocRef.Text = m_documentoOld.FechaDocRef == null ? "__/__/____" : Convert.ToDateTime(m_documentoOld.FechaDocRef).ToShortDateString();
			ctlNroDocRef.Text = m_documentoOld.NroDocRef;
			ctlAsunto.Text = m_documentoOld.Sumilla;

			this.nIdVisualizar = IdVisualizar;
			this.nIdEtapa = idEtapa;
			this.lblmsjTitulo.Text = TITULO;

			// The same flag shows or hides both the resolution-type checkbox group and the support
			// button.
			this.groupBoxChecRG.Visible = etiquetas;
			this.cmdSustento.Visible = etiquetas;

			// Runs last, so the send date box shows today's local date in place of the stored send
			// date loaded above.
			this.mkdFechaEnvio.Text = System.DateTime.Now.ToShortDateString();
		}

		/// <summary>
		/// Starts a new document, so m_documentoOld stays null and Validar applies its
		/// duplicate-resolution checks.
		/// </summary>
		public FrmResolucionDir(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, string c_TipoRes, string IdVisualizar, string idEtapa, String TITULO, bool etiquetas)
		{
			InitializeComponent();

			m_tramiteInm = c_tramiteInm;
			this.m_cambioCalidad = c_CambioCalidad;
			this.m_TipoRes = c_TipoRes;
			// The emission date comes from the server's clock, written day first, so a procedure
			// started on 5 March 2024 shows "05/03/2024".
			mkdFechaEmision.Text = Globales.ServicioRemoto.FechaActual().ToString("dd/MM/yyyy");
			ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
			lblDesTramite.Text = m_tramiteInm.DescTipoTramite;

			ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
			ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

			// The addressee is the person's name followed by both surnames, joined by single
			// spaces, and is read-only so it stays tied to the procedure's person.
			m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
			ctlDestinatario.Text = m_persona.Nombre + " " + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
			this.ctlDestinatario.ReadOnly = true;

			// Type "I" fixes the subject to IMPROCEDENTE and locks it; other types leave the
			// subject for the user.
			if (m_TipoRes == "I")
			{
				ctlAsunto.Text = "IMPROCEDENTE";
				ctlAsunto.Enabled = false;
			}

			this.nIdVisualizar = IdVisualizar;
			this.nIdEtapa = idEtapa;
			this.mkdFechaEnvio.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
			this.lblmsjTitulo.Text = TITULO;
			this.groupBoxChecRG.Visible = etiquetas;
			this.cmdSustento.Visible = etiquetas;
		}

		/// <summary>
		/// Takes the same steps, in the same order, as the first editing constructor.
		/// </summary>
		public FrmResolucionDir(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, DocumentoOficial c_docOficial, string c_TipoRes, string IdVisualizar, string idEtapa, String TITULO, bool etiquetas, String dato)
		{
			InitializeComponent();

			m_tramiteInm = c_tramiteInm;
			this.m_documentoOld = c_docOficial;
			this.m_cambioCalidad = c_CambioCalidad;
			this.m_TipoRes = c_TipoRes;

			ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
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
			
			ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
			ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

			CargarResolucion(c_tramiteInm.NumeroTramite);

			ctlNroOficio.Text = m_documentoOld.NumeroDoc;
			if (ctlNroOficio.Text.Trim() != "")
			{
				cmdImprimir.Enabled = true;
			}

			if (m_documentoOld != null)
			{
				cmdImprimir.Enabled = true;
			}

			mkdFechaEmision.Text = Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
			mkdFechaEnvio.Text = m_documentoOld.FechaEnvio == null ? "__/__/____" : Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
			ctlDestinatario.Text = m_documentoOld.Destinatario;
			ctlAsunto.Text = m_documentoOld.Sumilla;
			ctlObservaciones.Text = m_documentoOld.Observaciones;
			mkdFechaDocRef.Text = m_documentoOld.FechaDocRef == null ? "__/__/____" : Convert.ToDateTime(m_documentoOld.FechaDocRef).ToShortDateString();
			ctlNroDocRef.Text = m_documentoOld.NroDocRef;
			ctlAsunto.Text = m_documentoOld.Sumilla;

			this.nIdVisualizar = IdVisualizar;
			this.nIdEtapa = idEtapa;
			this.lblmsjTitulo.Text = TITULO;

			this.groupBoxChecRG.Visible = etiquetas;
			this.cmdSustento.Visible = etiquetas;

			this.mkdFechaEnvio.Text = System.DateTime.Now.ToShortDateString();
		}

		/// OBSERVACION PARA ABANDONO
		private void OBSERVACION_ABANDONO()
		{
			// Looks up a temporary PTP resolution for the procedure and stores the result in the
			// shared field t_DocumentoResolucion, which Validar also refreshes.
			t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
			// With no such resolution the text gains "DE GERENCIA", giving "RESOLUCIÓN DE GERENCIA
			// : ANULACIÓN"; when one exists the text keeps both spaces around the empty part.
			string sr = t_DocumentoResolucion == null ? "DE GERENCIA" : "";
			if (m_documentoOld == null)
			{
				ctlObservaciones.Text = "RESOLUCIÓN " + sr + " : ANULACIÓN\n";
			}
			else
			{
				// Text the user already saved is kept; only a null or blank earlier observation is
				// replaced.
				if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
				{
					ctlObservaciones.Text = "RESOLUCIÓN " + sr + " : ANULACIÓN\n";
				}
			}
		}

		/// OBSERVACION PARA IMPROCEDENTE
		private void OBSERVACION_DENEGAR()
		{
			// Same lookup and prefill rule as the cancellation text, but the heading ends in
			// IMPROCEDENTE.
			t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
			string sr = t_DocumentoResolucion == null ? "DE GERENCIA" : "";
			if (m_documentoOld == null)
			{
				ctlObservaciones.Text = "RESOLUCIÓN" + sr + ": IMPROCEDENTE\n";
			}
			else
			{
				if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
				{
					ctlObservaciones.Text = "RESOLUCIÓN" + sr + ": IMPROCEDENTE\n";
				}
			}
        }

		// OBSERVACION PARA DESISTIMIENTO
		private void OBSERVACION_DESISTIMIENTO()
		{
			// Same lookup and prefill rule again, with DESISTIMIENTO as the heading's ending.
			t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
			string sr = t_DocumentoResolucion == null ? "DE GERENCIA" : "";
			if (m_documentoOld == null)
			{
				ctlObservaciones.Text = "RESOLUCIÓN" + sr + ": DESISTIMIENTO\n";
			}
			else
			{
				if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
				{
					ctlObservaciones.Text = "RESOLUCIÓN" + sr + ": DESISTIMIENTO\n";
				}
			}
		}

		#region Propiedades

		/// <summary>
		/// Read-only access to m_documento.
		/// </summary>
		public DocumentoOficial ResultadoDoc
		{
			get { return m_documento; }
		}

		/// <summary>
		/// Holds the resolution content as raw bytes, which callers can read or replace.
		/// </summary>
		public byte[] Resolucion
		{
			get { return m_Resolucion; }
			set { m_Resolucion = value; }
		}

		#endregion Propiedades

		/// <summary>
		/// Return gives false, so Enter is left to the rest of the key handling instead of being
		/// consumed here. Escape closes the form and returns true to mark the key as handled.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Return:
					return false;

				case Keys.Escape:
					Close();
					return true;
			}
			return false;
		}

		/// <summary>
		/// Copies the document master into colDocumento and keeps the entries whose Activo and
		/// UsoDocOficial match true, with the two conditions joined by TipoUnion.All.
		/// </summary>
		private void LlenarMaestros()
		{
			colDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);
			MemberMatch<Documento> member = new MemberMatch<Documento>();
			member.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
			member.FindClasses.Add(new FindClass("UsoDocOficial", true, TipoComparacion.Igual));
			member.UnionType = TipoUnion.All;

			colDocumento = colDocumento.FindAll(member.Match);
		}

		/// <summary>
		/// Searches colDocumento, so LlenarMaestros must have run first. On a match it stores the
		/// document id in the reference box's Tag and the description in the text box and returns
		/// true. A blank or unmatched code clears both and returns false.
		/// </summary>
		private bool BuscarDocumento(string Documento, TipoComparacion tipocomp)
		{
			Documento = Documento.Trim();
			if (Documento != "")
			{
				MemberMatch<Documento> member = new MemberMatch<Documento>();
				// Codes are right-padded to three characters before comparing, so "5" is searched
				// as "5" followed by two spaces.
				member.FindClasses.Add(new FindClass("IdDocumento", Documento.PadRight(3, ' '), tipocomp));
				Documento t_Documento = colDocumento.Find(member.Match);

				if (t_Documento != null)
				{
					ctlIdDocumentoRef.Tag = t_Documento.IdDocumento;
					ctlDocumentoRef.Text = t_Documento.Descripcion;
					return true;
				}
				else
				{
					ctlIdDocumentoRef.Tag = "";
					ctlDocumentoRef.Text = "";
					return false;
				}
			}
			else
			{
				ctlIdDocumentoRef.Tag = "";
				ctlDocumentoRef.Text = "";
				return false;
			}
		}

		private void Validar2()
		{
			if (ctlNroOficio.Text == "" || ctlNroOficio.Text !=  "")
				ctlNroOficio.Focus();
		}

		/// <summary>
		/// Checks run in a fixed order, and the first failure shows a message, often resets the
		/// faulty date to the empty mask, moves focus and returns false. True is returned only
		/// after every check passes.
		/// </summary>
		private bool Validar()
		{
			bool isValid = false;
			DateTime fecha;
			DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;

            // A parseable send date is rejected only when it is later than the local machine's
            // date.
            if (DateTime.TryParse(this.mkdFechaEnvio.Text, out fecha))
            {
                DateTime fechaEnvio = System.DateTime.Parse(this.mkdFechaEnvio.Text);
                if (fechaEnvio.Date > System.DateTime.Today)
                {
                    MessageBox.Show("La Fecha de Resolución No puede ser Mayor a la Fecha Actual.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.mkdFechaEnvio.Text = "__/__/____";
                    this.mkdFechaEnvio.Focus();
                    return false;
                }
            }
            else
            {
                // "  /  /" is taken as the empty masked box; any other unparseable text is
                // rejected.
                if (this.mkdFechaEnvio.Text != "  /  /")
				{
					MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.mkdFechaEnvio.Text = "__/__/____";
                    this.mkdFechaEnvio.Focus();
                    return false;
                }

				// Refreshes the shared t_DocumentoResolucion, which decides the "G." suffix in the
				// message below.
				t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                
				// An empty send date is allowed unless an office number has been typed; in that
				// case a date is demanded.
				if (this.ctlNroOficio.Text.Trim() != "" && this.mkdFechaEnvio.Text == "  /  /")
				{
					string sr = t_DocumentoResolucion == null ? "G." : "";
					MessageBox.Show("Ingrese la fecha de la R."+ sr, "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.mkdFechaEnvio.Text = "__/__/____";
					this.mkdFechaEnvio.Focus();
					return false;
				}
			}

			if (DateTime.TryParse(this.mkdFechaDocRef.Text, out fecha))
			{
				DateTime fechaDocRef = System.DateTime.Parse(this.mkdFechaDocRef.Text);
				// Dates before 1900 or later than the local date are rejected.
				if (fechaDocRef.Year < 1900 || System.DateTime.Parse(this.mkdFechaDocRef.Text).Date > System.DateTime.Today)
				{
					MessageBox.Show("Fecha del Documento Referencia inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.mkdFechaDocRef.Text = "__/__/____";
					this.mkdFechaDocRef.Focus();
					return false;
				}
				else if (fecha > fechaActual)
				{
					MessageBox.Show("La fecha del Documento Referencia no puede ser mayor a la actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.mkdFechaDocRef.Text = "__/__/____";
					this.mkdFechaDocRef.Focus();
					return false;
				}
			}
			else
			{
				// An empty reference date is accepted; unparseable text is rejected.
				if (this.mkdFechaDocRef.Text != "  /  /")
				{
					MessageBox.Show("La fecha del Documento Referencia ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.mkdFechaDocRef.Text = "__/__/____";
					this.mkdFechaDocRef.Focus();
					return false;
				}
			}

			if (this.ctlDestinatario.Text.Trim().Length == 0)
			{
				MessageBox.Show("Es Necesario indicar a quien va dirigido Oficio.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				this.ctlDestinatario.Focus();
				return false;
			}

			// Each lookup asks the server whether the procedure already has a resolution of one
			// type named in the parameter master. Any hit stops a new document, while editing an
			// existing document skips the whole group.
			bool exist_doc = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(this.ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
			if (exist_doc && m_documentoOld == null)
			{
				MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			bool exist_doc_2 = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(this.ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
			if (exist_doc_2 && m_documentoOld == null)
			{
				MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			bool exist_doc_3 = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(this.ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
			if (exist_doc_3 && m_documentoOld == null)
			{
				MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			bool exist_doc_4 = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(this.ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
			if (exist_doc_4 && m_documentoOld == null)
			{
				MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			bool exist_doc_5 = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(this.ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
			if (exist_doc_5 && m_documentoOld == null)
			{
				MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			bool exist_doc_6 = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(this.ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
			if (exist_doc_6 && m_documentoOld == null)
			{
				MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			bool exist_doc_7 = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(this.ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
			if (exist_doc_7 && m_documentoOld == null)
			{
				MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			// A form titled "Denegar" needs at least one of the two resolution-type checkboxes
			// ticked.
			if (lblmsjTitulo.Text == "Denegar" && chk_res_fueraPais.Checked == false && chk_res_fueraPlazo.Checked == false)
			{
				MessageBox.Show("Favor de Seleccionar un tipo de Resolución.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			isValid = true;
			return isValid;
		}
	}
}
