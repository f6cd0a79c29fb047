/*
 * A modal search dialog for people records (Agregado): the user searches either by document type
 * and number or by name, picks a row, and the caller reads agregadoSeleccionado after a
 * DialogResult of OK. Two twin selector combos, one on each search panel, switch between the
 * panels, and every switch empties the grid by binding a fresh list. BuscarPorDoc and BuscarPorNom
 * fill colAgregados from Globales.ServicioRemoto and bind it to the grid. tipoTramite, set only by
 * the second constructor, chooses the permission codes and FrmRegAgregado overloads behind the
 * Nuevo and Editar context-menu items. Those items rerun the search on the visible panel after
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
	/// <summary>
	/// Descripción breve de FrmAgregadoBuscar.
	/// </summary>
	public partial class FrmAgregadoBuscar : System.Windows.Forms.Form
	{
		//Lista de Documentos
		private List<Documento> colDoc = new List<Documento>();
        /// <summary>
        /// Holds the rows currently bound to the grid. It is replaced, never edited in place, on
        /// each search or panel switch.
        /// </summary>
        private List<Agregado> colAgregados;
        /// <summary>
        /// Stays null until SeleccionarItem runs on a non-null current row.
        /// </summary>
        private Agregado agrSeleccionado;
		/// <summary>
		/// The context-menu handlers act only for "I", "U" or "N". With the default "" both menu
		/// items do nothing.
		/// </summary>
		private string tipoTramite = "";

		public FrmAgregadoBuscar()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because setting the combos' indexes fires their
			// handlers, which touch the expandos and the binding source.
			IniciarListaDePanelesBusqueda();
			CargarListas();
		}

		public FrmAgregadoBuscar(string _tipoTramite)
		{
			InitializeComponent();
			IniciarListaDePanelesBusqueda();
			tipoTramite = _tipoTramite;
			CargarListas();
		}

		/// <summary>
		/// After construction this is an empty list, not null, because the selector handlers fire
		/// while the combos are initialised.
		/// </summary>
		public List<Agregado> LstAgregados
		{
			get { return colAgregados; }
		}

		public Agregado agregadoSeleccionado
		{
			get { return agrSeleccionado; }
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter in the grid selects the row, and returning true marks the key as handled so it
			// goes no further.
			if (this.ActiveControl == ctlAgregados && keyData == Keys.Return)
			{
				SeleccionarItem();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ctlAgregados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			SeleccionarItem();
		}

		private void ctlAgregados_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
				SeleccionarItem();
		}

		/// <summary>
		/// Both selector combos list the same two entries, index 0 for document and index 1 for
		/// name. Changing one shows the matching panel and syncs the other panel's combo to the
		/// same index. Setting an index a combo already has raises no event, so the two handlers do
		/// not loop.
		/// </summary>
		private void ctlComboSelBuscarDocumento_SelectedIndexChanged(object sender, EventArgs e)
		{
			colAgregados = new List<Agregado>();
			agregadoBindingSource.DataSource = colAgregados;
			if (ctlComboSelBuscarDocumento.SelectedIndex == 1)
			{
				ctlExpandoBuscarDocumento.Visible = false;
				ctlExpandoBuscarNombre.Visible = true;
				this.ctlComboSelBuscarNombre.SelectedIndex = 1;
				this.ctlNombre.Focus();
			}
			else
			{
				ctlExpandoBuscarDocumento.Visible = true;
				ctlExpandoBuscarNombre.Visible = false;
				// This re-sets the current index, usually 0, so the document panel's combo keeps
				// "Buscar por Documento" showing.
				this.ctlComboSelBuscarDocumento.SelectedIndex = 0;
				this.ctlNumeroDocumento.Focus();
			}
		}

		private void ctlComboSelBuscarNombre_SelectedIndexChanged(object sender, EventArgs e)
		{
			colAgregados = new List<Agregado>();
			agregadoBindingSource.DataSource = colAgregados;
			if (ctlComboSelBuscarNombre.SelectedIndex == 0)
			{
				ctlExpandoBuscarDocumento.Visible = true;
				ctlExpandoBuscarNombre.Visible = false;
				this.ctlComboSelBuscarDocumento.SelectedIndex = 0;
				this.ctlNumeroDocumento.Focus();
			}
			else
			{
				ctlExpandoBuscarDocumento.Visible = false;
				ctlExpandoBuscarNombre.Visible = true;
				this.ctlComboSelBuscarNombre.SelectedIndex = 1;
				this.ctlNombre.Focus();
			}
		}

		private void cmdBuscarDocumento_Click(object sender, EventArgs e)
		{
			BuscarPorDoc();
		}

		private void cmdBuscarNombre_Click(object sender, EventArgs e)
		{
			BuscarPorNom();
		}

		private void cmdAceptar_Click(object sender, EventArgs e)
		{
			SeleccionarItem();
		}

		private void cmdCancelar_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void nuevoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (tipoTramite)
			{
				case "I":
					{
						if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGREP", true, true))
							return;
						// Only the "I" branch uses the three-argument FrmRegAgregado overload with
						// 1. It also checks a different permission code from "U" and "N".
						FrmRegAgregado frm = new FrmRegAgregado("", "", 1);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							try
							{
								// The refresh below repeats the search with the current criteria
								// on whichever panel is visible, so the new record shows up if it
								// matches.
								Globales.ServicioRemoto.AgregadoRegistrar(frm.Representante);
								if (ctlExpandoBuscarDocumento.Visible == true)
									this.BuscarPorDoc();
								if (ctlExpandoBuscarNombre.Visible == true)
									this.BuscarPorNom();
							}
							catch (Exception ex)
							{
								SimException.LanzarError(ex);
							}
						}
					}
					break;
				case "U":
					{
						if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_REP", true, true))
							return;
						FrmRegAgregado frm = new FrmRegAgregado("", "");
						if (frm.ShowDialog() == DialogResult.OK)
						{
							try
							{
								Globales.ServicioRemoto.AgregadoRegistrar(frm.Representante);
								if (ctlExpandoBuscarDocumento.Visible == true)
									this.BuscarPorDoc();
								if (ctlExpandoBuscarNombre.Visible == true)
									this.BuscarPorNom();
							}
							catch (Exception ex)
							{
								SimException.LanzarError(ex);
							}
						}
					}
					break;
				case "N":
					{
						if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_AGREG", true, true))
							return;
						FrmRegAgregado frm = new FrmRegAgregado("", "");
						if (frm.ShowDialog() == DialogResult.OK)
						{
							try
							{
								Globales.ServicioRemoto.AgregadoRegistrar(frm.Representante);
								// Copying the new record's document number into the search box
								// lets the document search that follows find it.
								this.ctlNumeroDocumento.Text = frm.Representante.NumeroDoc.Trim();
								if (ctlExpandoBuscarDocumento.Visible == true)
									this.BuscarPorDoc();
								if (ctlExpandoBuscarNombre.Visible == true)
									this.BuscarPorNom();
							}
							catch (Exception ex)
							{
								SimException.LanzarError(ex);
							}
						}
					}
					break;
			}
		}

		private void editarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (tipoTramite)
			{
				case "I":
					{
						if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIREP", true, true))
							return;
						// The RowCount check guarantees CurrentRow exists before it is cast to
						// Agregado.
						if (this.ctlAgregados.RowCount == 0)
							return;
						FrmRegAgregado frm = new FrmRegAgregado((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem, false, 1);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							Agregado agr = frm.Representante;
							// The edit form's result gets the original IdAgregado. The service
							// then receives both the edited copy and the row's original object.
							agr.IdAgregado = ((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem).IdAgregado;
							try
							{
								Globales.ServicioRemoto.AgregadoModificar(agr, ((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem));
								if (ctlExpandoBuscarDocumento.Visible == true)
									this.BuscarPorDoc();
								if (ctlExpandoBuscarNombre.Visible == true)
									this.BuscarPorNom();
							}
							catch (Exception ex)
							{
								SimException.LanzarError(ex);
							}
						}
					}
					break;
				case "U":
					{
						if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_REP", true, true))
							return;
						if (this.ctlAgregados.RowCount == 0)
							return;
						FrmRegAgregado frm = new FrmRegAgregado((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem, false);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							Agregado agr = frm.Representante;
							agr.IdAgregado = ((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem).IdAgregado;
							try
							{
								Globales.ServicioRemoto.AgregadoModificar(agr, ((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem));
								if (ctlExpandoBuscarDocumento.Visible == true)
									this.BuscarPorDoc();
								if (ctlExpandoBuscarNombre.Visible == true)
									this.BuscarPorNom();
							}
							catch (Exception ex)
							{
								SimException.LanzarError(ex);
							}
						}
					}
					break;
				case "N":
					{
						if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDI_REP", true, true))
							return;
						if (this.ctlAgregados.RowCount == 0)
							return;
						FrmRegAgregado frm = new FrmRegAgregado((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem, false);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							Agregado agr = frm.Representante;
							agr.IdAgregado = ((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem).IdAgregado;
							try
							{
								Globales.ServicioRemoto.AgregadoModificar(agr, ((Agregado)this.ctlAgregados.CurrentRow.DataBoundItem));
								if (ctlExpandoBuscarDocumento.Visible == true)
									this.BuscarPorDoc();
								if (ctlExpandoBuscarNombre.Visible == true)
									this.BuscarPorNom();
							}
							catch (Exception ex)
							{
								SimException.LanzarError(ex);
							}
						}
					}
					break;
			}
		}

		/// <summary>
		/// The name combo is set first and the document combo last. Each set fires its handler, so
		/// the document panel ends up visible and focused when the form opens.
		/// </summary>
		private void IniciarListaDePanelesBusqueda()
		{
			ctlComboSelBuscarNombre.Items.Add("Buscar por Documento");
			ctlComboSelBuscarNombre.Items.Add("Buscar por Nombre");
			ctlComboSelBuscarNombre.SelectedIndex = 1;
			ctlComboSelBuscarDocumento.Items.Add("Buscar por Documento");
			ctlComboSelBuscarDocumento.Items.Add("Buscar por Nombre");
			ctlComboSelBuscarDocumento.SelectedIndex = 0;
		}

		private void CargarListas()
		{
			// The document types come from a copy of Globales.DocumentoMaestro's values, kept only
			// where MemberMatch matches Identidad against true with TipoComparacion.Igual.
			colDoc = new List<Documento>(Globales.DocumentoMaestro.Values);
			Torbeto.Sim.Comun.MemberMatch<Documento> match = new Torbeto.Sim.Comun.MemberMatch<Documento>();
			match.FindClasses.Add(new Torbeto.Sim.Comun.FindClass("Identidad", true, Torbeto.Sim.Comun.TipoComparacion.Igual));
			colDoc = colDoc.FindAll(match.Match);

			//COMBO
			ctlTipoDocumento.DataSource = null;
			// If no type passes the filter, the combo keeps a null DataSource. BuscarPorDoc's
			// SelectedValue.ToString() then throws, and its catch hands the exception to
			// SimException.LanzarError.
			if (colDoc.Count > 0)
			{
				ctlTipoDocumento.DataSource = colDoc;
				ctlTipoDocumento.DisplayMember = "IdDocumento";
				ctlTipoDocumento.ValueMember = "IdDocumento";
				ctlTipoDocumento.AutoCompleteSource = AutoCompleteSource.ListItems;
				// DNI is preselected by matching the IdDocumento value member. If no item has that
				// value, the default selection stays as it was.
				ctlTipoDocumento.SelectedValue = "DNI";
			}
		}

		private void BuscarPorDoc()
		{
			try
			{
				// A blank or whitespace-only number returns at once and leaves the previous
				// results and counter untouched.
				if (ctlNumeroDocumento.Text.Trim() == "")
					return;
				colAgregados = new List<Agregado>(Globales.ServicioRemoto.AgregadoListarPorDocumento(ctlTipoDocumento.SelectedValue.ToString(), this.ctlNumeroDocumento.Text.Trim()));
				agregadoBindingSource.DataSource = colAgregados;
				// The counter shows the number of rows just returned, for example "3" when the
				// service yields three people.
				lblCounter.Text = colAgregados.Count.ToString();
				if (colAgregados.Count == 0)
				{
					MessageBox.Show("No se Localizaron Datos. Verifique", "Atención", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					ctlNumeroDocumento.Focus();
				}
				else
				{
					ctlAgregados.Focus();
				}
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}

		private void BuscarPorNom()
		{
			try
			{
				if (ctlNombre.Text.Trim() == "")
					return;
				// ctlAprox is checked by default, and its state is passed straight to the service
				// as the approximate-match flag.
				colAgregados = new List<Agregado>(Globales.ServicioRemoto.AgregadoListarPorNombre(this.ctlNombre.Text.Trim(), ctlAprox.Checked));
				agregadoBindingSource.DataSource = colAgregados;
				lblCounter.Text = colAgregados.Count.ToString();
				if (colAgregados.Count == 0)
				{
					MessageBox.Show("No se Localizaron Datos. Verifique", "Atención", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					ctlNombre.Focus();
				}
				else
				{
					ctlAgregados.Focus();
				}
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}

		private void SeleccionarItem()
		{
			try
			{
                // Setting DialogResult closes a form shown with ShowDialog. Enter, Space, a
                // double-click and Aceptar all lead here, and with no current row none of them
                // records a selection.
                if (ctlAgregados.CurrentRow != null)
				{
					agrSeleccionado = (Agregado)ctlAgregados.CurrentRow.DataBoundItem;
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}
	}
}
