/*
 * Drives a Windows Forms screen for handling procedures in bulk. The constructor creates the
 * shared lists and state, reads operator, dependency, permission and country data from the remote
 * service and global masters, and then primes the combos. A procedure type picked in CargarTramite
 * sets the header fields, the options offered in cmbEstado and whether the stage combo is shown;
 * ObtenerEstado later turns the chosen text back into a one-letter code. The procedures shown in
 * the grid live in m_ListaTramiteCulmMasiva. Buscar, SeleccionarPorCandidad and CargaTotal all
 * read or change the ActivoSe flag on that list. After each change, Contador and lblSeccionados
 * are recomputed from the count of flagged items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data;
using System.Web.Services.Protocols;


using Torbeto.Sim.Entidad;

using Torbeto.Sim.Comun;
using Torbeto.Sim.Seguridad;

using Torbeto.Sim.Interfaz.Comun;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using Microsoft.Office.Interop.Excel;
using acquisition_manager;
using CrystalDecisions.Shared;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE_Evaluacion : System.Windows.Forms.Form
	{
		#region "  Constructor "

		public FrmSolicitudesCUE_Evaluacion()
		{
			// Lists and state fields are created before anything else, so the steps below and the
			// grid methods start from empty lists and empty strings rather than null.
			colDependencia = new List<Dependencia>();
			colTipoTramite = new List<TipoTramite>();
			m_ListaTramiteCulmMasiva = new List<Tramite>();

			sDependenciaActual = "";
			listamov = new List<MovMigra>();
			// The current date is taken from the remote service, not from the local machine clock.
			FechaActu = Globales.ServicioRemoto.FechaActual();

			m_Documento = new DocumentoOficial();

			m_CCM2 = new CambioCalMig();
			CCM = new CambioCalMig();

			m_etapaActual = new EtapaTramiteInm();
			bPaso = true;
			FechaCambReglaPRR = Convert.ToDateTime("08/07/2021");

			documento_resolucion = new DocumentoOficial();
			documento_informe = new DocumentoOficial();
			xTipo = 1;
			NotifiOpcion = "";
			sSumilladaEstado = "";
			motivoDenegatoria = "";
			sNumeroTramite = "";

			m_colDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);
			documentoBindingSource = new BindingSource();
			oSolicitudCUE_Seleccionado = new List<SolicitudCUE>();
			oListaSolCUE = new List<SolicitudCUE>();
			CantidadSolicitudCUE = new SolicitudCUE();
			CantidadSolicitudCUE_b = new SolicitudCUE();
			G_TapPage_Ev_DpS = true;

			t_Motivos_M = new List<PersonaCUE>();
			// InitializeComponent creates the controls, so every statement that touches a control
			// has to come after this call.
			InitializeComponent(); 



			// Only operators holding this permission see the reassignment checkbox, and for them
			// it starts checked. For everyone else it is hidden and keeps its designer value.
			if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PERM_REASIG_USU_SOLI_CUE"))
			{
				chkRolAdminSoliCUE.Visible = true;
				chkRolAdminSoliCUE.Checked = true;

			}
			else
			{
				chkRolAdminSoliCUE.Visible = false;

			}
			CargarUsuario();

			// SelectedIndex = 0 needs each combo to already hold at least one item; an empty combo
			// throws ArgumentOutOfRangeException here.
			cmbEtapaCUE.SelectedIndex = 0;
			cmbEstadoCUE.SelectedIndex = 0;
			cmbPrioridadCUE.SelectedIndex = 0;
			ctlTipoDocumentoCUE.SelectedIndex = 0;
			cmbTipoTramiteCUE.SelectedIndex = 0;
			cmbConfRectCUE.SelectedIndex = 0;

			CargaCantidadesAnalisis_SolicitudCUE();
			CargaHistorialListasolicitudCUE();

			nombredepend = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);


			// Builds the country list from a copy of the master values. It keeps only entries
			// whose Activo equals true and then sorts them by IdPais ascending.
			m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
			MemberMatch<Pais> mmPaisActivo = new MemberMatch<Pais>();
			mmPaisActivo.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
			mmPaisActivo.UnionType = TipoUnion.All;
			m_colPaises = m_colPaises.FindAll(mmPaisActivo.Match);

			MemberComparer<Pais> mcPaisIdPais = new MemberComparer<Pais>();
			mcPaisIdPais.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));
			m_colPaises.Sort(mcPaisIdPais);

			List<Pais> lTemporal = new List<Pais>(m_colPaises);
			List<Pais> lTemporal2 = new List<Pais>(m_colPaises);

			// The code combo both shows and returns IdPais.
			ctlCodNacionalidad.DataSource = m_colPaises;
			ctlCodNacionalidad.ValueMember = "IdPais";
			ctlCodNacionalidad.DisplayMember = "IdPais";

			// The name text is bound to the same list object, so it shares the combo's binding
			// position and follows the selected country code.
			ctlNacionalidad.DataBindings.Add("Text", ctlCodNacionalidad.DataSource, "Nombre");

			// Both texts are then overwritten so the fields start with placeholder values.
			ctlCodNacionalidad.Text = "NNN";
			ctlNacionalidad.Text = "<NO DEFINIDO>";

			lbl_Resultado_EvFin.Text = "";

			timer1.Enabled = true;
			timer1.Start();

		}


		private void CargarUsuario()
		{
			// Shows the current operator's name as returned by the remote service for its
			// IdOperador.
			lblNombOperCUE.Text = Globales.ServicioRemoto.UsuarioObtenerNombre(Globales.UsuarioActual.IdOperador);
		}
			
		private void CargarDepedendencia()
		{
			try
			{
				// When the service returns null, the combo is left untouched. Any exception is
				// passed to SimException.LanzarError.
				colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE();

				if (colDependencia != null)
				{
					// The configured dependency key is looked up in the master dictionary. If the
					// key is missing, the current id is the empty string and no matching item can
					// be selected.
					sDependenciaActual = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia : "";

                    // DataSource, DisplayMember and ValueMember are all set before SelectedValue,
                    // because SelectedValue is compared against IdDependencia.
                    cmbDependencia.DataSource = colDependencia;

                    cmbDependencia.DisplayMember = "Nombre";
					cmbDependencia.ValueMember = "IdDependencia";
					cmbDependencia.AutoCompleteSource = AutoCompleteSource.ListItems;
					// A configured id of "107" is replaced by "25 " with its trailing space kept,
					// since SelectedValue must equal the IdDependencia string exactly.
					if (sDependenciaActual.Trim() == "107")
					{
						sDependenciaActual = "25 ";
					}

					cmbDependencia.SelectedValue = sDependenciaActual;

				}
			}
			catch (Exception exc)
			{
				SimException.LanzarError(exc);
			}
		}

		private void CargarEstado()
		{
			// Resets the status, stage and quantity combos to their first items; each must hold at
			// least one item.
			cmbEstado.SelectedIndex = 0;

			cmbEstadoEtapa.SelectedIndex = 0;

			cmbCantidadSelec.SelectedIndex = 0;


		}

        private void CargarTramite()
		{

			// Scans the types returned for "I" and stops at whichever of REG_MIGRA_EX or
			// PER_TEM_PTP comes first. Both branches fill the same header fields and the same four
			// status options.
			colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipoMesaPartes("I");
			if (colTipoTramite.Count > 0)
			{
				foreach (TipoTramite item in colTipoTramite)
				{
					if (item.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX)
					{
						txtTipoTramite.Text = item.Sigla;
						txtTipoTramite.Tag = item.IdTipoTramite;
						lblNombreTramite.Text = item.Descripcion;

						dtpFechaInicio.Focus();
						cmbEstadoEtapa.Visible = true;
						label6.Visible = true;
						// These letter-prefixed texts are not among the texts ObtenerEstado
						// recognises, so with these items it returns an empty string.
						cmbEstado.Items.Clear();
						cmbEstado.Items.Add("D - Denegado");
						cmbEstado.Items.Add("P - Pendiente");
						cmbEstado.Items.Add("E - Desistido");
						cmbEstado.Items.Add("B - Abandono");

						break;
					}
                    else if (item.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
                    {
                        txtTipoTramite.Text = item.Sigla;
                        txtTipoTramite.Tag = item.IdTipoTramite;
                        lblNombreTramite.Text = item.Descripcion;

                        dtpFechaInicio.Focus();
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("D - Denegado");
                        cmbEstado.Items.Add("P - Pendiente");
                        cmbEstado.Items.Add("E - Desistido");
                        cmbEstado.Items.Add("B - Abandono");

                        break;
                    }
				}

			}
		}

        private void CargarTramite(string texto)
        {
            // The combo text is set to texto before the search. If no type has both that Sigla and
            // one of the listed ids, nothing else on the form changes.
            colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipoMesaPartes("I");
            cmbTipoTramite.Text = texto;
            if(colTipoTramite.Count > 0)
            {
                foreach (TipoTramite item in colTipoTramite)
                {
                    // Each branch needs both the Sigla and a specific type id to match. Every
                    // branch loads the same five "Pre-" options, which ObtenerEstado maps to
                    // letters, and selects the first one, "Pre-Aprobado".
                    if (item.Sigla == texto && item.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX)
                    {
                        txtTipoTramite.Text = item.Sigla;
                        txtTipoTramite.Tag = item.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        lblNombreTramite.Text = item.Descripcion;
                        
                        dtpFechaInicio.Focus();
                        
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");

                        cmbEstado.SelectedIndex = 0;
                        // For REG_MIGRA_EX and PER_TEM_PTP, the stage combo and its label are
                        // shown with the caption "Estado Etapa".
                        label6.Text = "Estado Etapa";
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;

                        break;
                    }else if(item.Sigla == texto && item.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
                    {
                        txtTipoTramite.Text = item.Sigla;
                        txtTipoTramite.Tag = item.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        lblNombreTramite.Text = item.Descripcion;

                        dtpFechaInicio.Focus();

                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");

                        cmbEstado.SelectedIndex = 0;
                        label6.Text = "Estado Etapa";
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;

                        break;
                    }
                    else if (item.Sigla == texto && item.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                    {
                        txtTipoTramite.Text = item.Sigla;
                        txtTipoTramite.Tag = item.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        lblNombreTramite.Text = item.Descripcion;

                        dtpFechaInicio.Focus();

                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");

                        cmbEstado.SelectedIndex = 0;
                        // For CAM_CALMIG the stage combo and its label are hidden, and the caption
                        // is cleared.
                        label6.Text = "";
                        cmbEstadoEtapa.Visible = false;
                        label6.Visible = false;

                        break;
                    }
                    else if (item.Sigla == texto && item.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                    {
                        txtTipoTramite.Text = item.Sigla;
                        txtTipoTramite.Tag = item.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = item.IdTipoTramite;

						cmbEstado.Items.Clear();
						cmbEstado.Items.Add("Pre-Aprobado");
						cmbEstado.Items.Add("Pre-Denegado");
						cmbEstado.Items.Add("Pre-Desestimado");
						cmbEstado.Items.Add("Pre-Abandonado");
						cmbEstado.Items.Add("Pre-No Present");

						cmbEstado.SelectedIndex = 0;
						lblNombreTramite.Text = item.Descripcion;
                        
                        // PRO_RES, PRO_PERM and SOL_VISA also hide the stage combo, but they leave
                        // the label caption as it was.
                        cmbEstadoEtapa.Visible = false;
						label6.Visible = false;

						dtpFechaInicio.Focus();

                        break;
                    }
					else if (item.Sigla == texto && item.IdTipoTramite == (int)TipoTramiteIMN.PRO_PERM)
					{
						txtTipoTramite.Text = item.Sigla;
						txtTipoTramite.Tag = item.IdTipoTramite;
						cmbTipoTramite.SelectedValue = item.IdTipoTramite;

						cmbEstado.Items.Clear();
						cmbEstado.Items.Add("Pre-Aprobado");
						cmbEstado.Items.Add("Pre-Denegado");
						cmbEstado.Items.Add("Pre-Desestimado");
						cmbEstado.Items.Add("Pre-Abandonado");
						cmbEstado.Items.Add("Pre-No Present");

						cmbEstado.SelectedIndex = 0;
						lblNombreTramite.Text = item.Descripcion;

						cmbEstadoEtapa.Visible = false;
						label6.Visible = false;

						dtpFechaInicio.Focus();

						break;
					}
					else if (item.Sigla == texto && item.IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA)
					{
						txtTipoTramite.Text = item.Sigla;
						txtTipoTramite.Tag = item.IdTipoTramite;
						cmbTipoTramite.SelectedValue = item.IdTipoTramite;

						cmbEstado.Items.Clear();
						cmbEstado.Items.Add("Pre-Aprobado");
						cmbEstado.Items.Add("Pre-Denegado");
						cmbEstado.Items.Add("Pre-Desestimado");
						cmbEstado.Items.Add("Pre-Abandonado");
						cmbEstado.Items.Add("Pre-No Present");

						cmbEstado.SelectedIndex = 0;
						lblNombreTramite.Text = item.Descripcion;

						cmbEstadoEtapa.Visible = false;
						label6.Visible = false;

						dtpFechaInicio.Focus();

						break;
					}
				}
            }

        }

		private void FiltrarOrdenarMaestros()
		{
			// Keeps documents whose Activo and UsoViajeCmp are both true, and sorts them by
			// IdDocumento ascending.
			MemberMatch<Documento> mmDocumentoActivo = new MemberMatch<Documento>();
			mmDocumentoActivo.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
			mmDocumentoActivo.FindClasses.Add(new FindClass("UsoViajeCmp", true, TipoComparacion.Igual));
			mmDocumentoActivo.UnionType = TipoUnion.All;
			m_colDocumento = m_colDocumento.FindAll(mmDocumentoActivo.Match);

			MemberComparer<Documento> mcDocumentoIdDocumento = new MemberComparer<Documento>();
			mcDocumentoIdDocumento.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
			m_colDocumento.Sort(mcDocumentoIdDocumento);

			// The filtered list is bound through documentoBindingSource. The document combo shows
			// the id together with the description and returns the id.
			documentoBindingSource.DataSource = m_colDocumento;

			ctlTipoDocumentoCUE.DataSource = documentoBindingSource;
			ctlTipoDocumentoCUE.DisplayMember = "IdDocumento";
			ctlTipoDocumentoCUE.DisplayMember2 = "Descripcion";
			ctlTipoDocumentoCUE.ValueMember = "IdDocumento";
		}


		#endregion

		#region "  Eventos "
		private void cmbDependencia_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changing the dependency only resets the selected-count label to "0".
			lblSeccionados.Text = "0";
		}

		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void txtBuscar_TextChanged(object sender, EventArgs e)
		{
			Buscar();
		}
		private void Buscar()
		{
			// Any text that is not blank filters the master list by NumeroTramite using a
			// CadenaParecida comparison. The grid is bound to the resulting new list, and the
			// count label shows its size.
			if (txtBuscar.Text.Trim() != "")
			{
				MemberMatch<Tramite> mmClaseBuscar = new MemberMatch<Tramite>();
				mmClaseBuscar.FindClasses.Add(new FindClass("NumeroTramite", txtBuscar.Text, TipoComparacion.CadenaParecida));
				List<Tramite> mcClaseBuscarDescripcion = m_ListaTramiteCulmMasiva.FindAll(mmClaseBuscar.Match);

				dgvTramiteCulminacionMasiva.DataSource = mcClaseBuscarDescripcion;
				lbCantidad.Text = mcClaseBuscarDescripcion.Count().ToString();

			}
			else
			{
				// Blank or whitespace-only text shows the full list again.
				dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;
				lbCantidad.Text = m_ListaTramiteCulmMasiva.Count().ToString();

			}
		}

		private void cmbCantidadSelec_SelectedIndexChanged(object sender, EventArgs e)
		{
			SeleccionarPorCandidad();
		} // metodo

		private void SeleccionarPorCandidad()
		{
			int xcant = 0;

			// The first two characters of the combo text are read as the quantity. Text shorter
			// than two characters throws in Substring, and non-numeric text throws in
			// Convert.ToInt32.
			if (cmbCantidadSelec.Text.Substring(0, 2).Equals("00"))
			{

				// With "00", every item's flag is cleared. xcant then becomes -1, so the marking
				// loop below is skipped.
				for (int i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
				{
					Tramite _solcve_ = null;
					// The item is found again by NumeroTramite and reinserted at index i. If
					// NumeroTramite values repeat, the first match, which may sit at an earlier
					// index, is the one moved here.
					_solcve_ = m_ListaTramiteCulmMasiva.FirstOrDefault(x => x.NumeroTramite == m_ListaTramiteCulmMasiva[i].NumeroTramite);
					_solcve_.ActivoSe = false;
					m_ListaTramiteCulmMasiva.Remove(_solcve_);
					m_ListaTramiteCulmMasiva.Insert(i, _solcve_);
				}
			}

			// The picked number minus one is the last index to mark. With "01", xcant is 0, so
			// only the first row is marked.
			xcant = Convert.ToInt32(cmbCantidadSelec.Text.Substring(0, 2)) - 1;

			if (xcant >= 0)
			{
				// Worked example: "05" gives xcant 4, so indices 0 to 4 are flagged and every
				// later index is cleared. A quantity larger than the list flags every item.
				for (int i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
				{
					if (xcant >= i)
					{
						Tramite _solcve_ = m_ListaTramiteCulmMasiva.FirstOrDefault(x => x.NumeroTramite == m_ListaTramiteCulmMasiva[i].NumeroTramite);
						_solcve_.ActivoSe = true;
						m_ListaTramiteCulmMasiva.Remove(_solcve_);
						m_ListaTramiteCulmMasiva.Insert(i, _solcve_);

					}
					else
					{
						Tramite _solcve_ = m_ListaTramiteCulmMasiva.FirstOrDefault(x => x.NumeroTramite == m_ListaTramiteCulmMasiva[i].NumeroTramite);
						_solcve_.ActivoSe = false;
						m_ListaTramiteCulmMasiva.Remove(_solcve_);
						m_ListaTramiteCulmMasiva.Insert(i, _solcve_);

					}
				} // for
			}

			Contador = 0;

			// The count is taken from the full list, not from whatever Buscar is showing.
			Contador = m_ListaTramiteCulmMasiva.Where(x => x.ActivoSe == true).ToList().Count;
			lblSeccionados.Text = Contador.ToString();

			// Setting the DataSource to null and then back to the same list forces the grid to
			// redraw. With AutoGenerateColumns off, the designer columns are kept. The grid ends
			// up bound to the full list, which drops any Buscar filter.
			dgvTramiteCulminacionMasiva.DataSource = null;
			dgvTramiteCulminacionMasiva.AutoGenerateColumns = false;
			dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;

		} // metodo 

		private void dgvTramiteCulminacionMasiva_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		} // Evento 


		/// <summary>
		/// Toggles the selection of one grid row. The row's bound item gives the NumeroTramite, and
		/// the ActivoSe cell gives the current state; a null cell value makes the bool cast throw.
		/// </summary>
		private void CargaTotal(int indiceFilaSeleccionada)
		{
			#region " CargaTotal "
			Tramite oSolicitud = (Tramite)(dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].DataBoundItem);

			bool activo = false;
			activo = (bool)dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value;

			if (activo == false)
			{


				// The cell is flipped first. The list item with the same NumeroTramite then gets
				// the same value and is put back at the index where it was found; break stops
				// after the first match.
				dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value = true;
				for (int i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
				{
					if (m_ListaTramiteCulmMasiva[i].NumeroTramite == oSolicitud.NumeroTramite)
					{
						Tramite _solcve_ = m_ListaTramiteCulmMasiva.FirstOrDefault(c => c.NumeroTramite == oSolicitud.NumeroTramite);
						_solcve_.ActivoSe = true;
						m_ListaTramiteCulmMasiva.Remove(_solcve_);  // elimina 
						m_ListaTramiteCulmMasiva.Insert(i, _solcve_);
						break;
					} // if

				} // for 

			}  // if (activo == false)
			else
			{

				dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value = false;
				for (int i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
				{
					if (m_ListaTramiteCulmMasiva[i].NumeroTramite == oSolicitud.NumeroTramite)
					{
						Tramite _solcve_ = m_ListaTramiteCulmMasiva.FirstOrDefault(c => c.NumeroTramite == oSolicitud.NumeroTramite);
						_solcve_.ActivoSe = false;
						m_ListaTramiteCulmMasiva.Remove(_solcve_);  // elimina 
						m_ListaTramiteCulmMasiva.Insert(i, _solcve_);
						break;
					} // if

				} // for 

			} // else
			// After either branch, the selected count is recomputed from the whole list, so it
			// also includes flagged items hidden by a Buscar filter.
			Contador = 0;

			Contador = m_ListaTramiteCulmMasiva.Where(x => x.ActivoSe == true).ToList().Count;
			lblSeccionados.Text = Contador.ToString();

			#endregion
		} // metodo (CargaTotal)







		#endregion

		private void btnBuscar_Click(object sender, EventArgs e)
		{
			CargarTramites();

            // txtTipoTramite.Tag must already hold the boxed type id set by CargarTramite;
            // unboxing a null Tag throws. The status combo stays enabled only for REG_MIGRA_EX and
            // PER_TEM_PTP.
            if ((int)txtTipoTramite.Tag == (int)TipoTramiteIMN.REG_MIGRA_EX)
            {
                cmbEstado.Enabled = true;
            }
            else if ((int)txtTipoTramite.Tag == (int)TipoTramiteIMN.PER_TEM_PTP)
            {
                cmbEstado.Enabled = true;
            }
            else
            {
                cmbEstado.Enabled = false;
            }
        }


        public string ObtenerEstado()
        {
			// Maps the five "Pre-" texts to the letters A, D, B, E and N. Any other text,
			// including the letter-prefixed items loaded by the parameterless CargarTramite,
			// returns an empty string.
			string valor = "";
			if (cmbEstado.Text == "Pre-Aprobado")
			{
				valor = "A";
			}else if (cmbEstado.Text == "Pre-Denegado")
			{
				valor = "D";
			}
			else if (cmbEstado.Text == "Pre-Abandonado")
			{
				valor = "B";
			}
			else if (cmbEstado.Text == "Pre-Desestimado")
			{
				valor = "E";
			}
			else if (cmbEstado.Text == "Pre-No Present")
			{
				valor = "N";
			}
			return valor;
        }
	}
}
