/*
 * Lets the user look up authorization records for a person and shows the results in a read-only
 * grid. On load, the type combo is filled from Globales.DocumentoMaestro, keeping entries whose
 * Activo and UsoViajeCmp are both true and sorting them by IdDocumento. The Consultar click
 * validates, builds an AutorizacionMRE filter, sends it to
 * Globales.ServicioRemoto.ListadoAutorizacionViaje and binds the returned list.
 * TabControl.SelectedIndex is the shared switch: it picks the validation rules, the sTipo code and
 * which grid columns show. Changing tabs clears every input and the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmConsultaAutorizacionMRE : Form
    {
        public FrmConsultaAutorizacionMRE()
        {
            InitializeComponent();
        }

        #region Menejo de Eventos
        private void FrmConsultaAutorizacionMRE_Load(object sender, EventArgs e)
        {
            CargaTipoDocumento();
            // With auto-generation off, the grid shows only the designer's columns, filled by
            // DataPropertyName.
            DgFicha.AutoGenerateColumns = false;
        }

        private void CmdConsulta_Click(object sender, EventArgs e)
        {
            if (ValidacionConsulta())
            {
                ConsultarAutorizacionPersona();
            }
        }        
        #endregion

        #region Metodos
        private void CargaTipoDocumento()
        {
            List<Torbeto.Sim.Entidad.Documento> listaDocumento = new List<Torbeto.Sim.Entidad.Documento>(Globales.DocumentoMaestro.Values);
            MemberMatch<Torbeto.Sim.Entidad.Documento> match = new MemberMatch<Torbeto.Sim.Entidad.Documento>();

            match.FindClasses.Add(new FindClass("Activo", true, Torbeto.Sim.Comun.TipoComparacion.Igual));
            match.FindClasses.Add(new FindClass("UsoViajeCmp", true, Torbeto.Sim.Comun.TipoComparacion.Igual));
            // Both filters must match, so a document type that is active but not marked
            // UsoViajeCmp is left out.
            match.UnionType = Torbeto.Sim.Comun.TipoUnion.All;

            listaDocumento = listaDocumento.FindAll(match.Match);
            MemberComparer<Torbeto.Sim.Entidad.Documento> sorter = new MemberComparer<Torbeto.Sim.Entidad.Documento>();

            sorter.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
            listaDocumento.Sort(sorter);

            ctlTipoDocumento.DataSource = listaDocumento;
            ctlTipoDocumento.DisplayMember = "IdDocumento";
            ctlTipoDocumento.DisplayMember2 = "Descripcion";
            ctlTipoDocumento.ValueMember = "IdDocumento";
        }

        private void ConsultarAutorizacionPersona()
        {
            AutorizacionMRE oDatos = new AutorizacionMRE();            
            List<AutorizacionMRE> oListado = new List<AutorizacionMRE>();
            try
            {
                // The document tab (index 0) sends "02"; any other tab sends "03".
                oDatos.sTipo = TabControl.SelectedIndex == 0 ? "02" : "03";
                // Document searches hide the type and number columns; name searches show them.
                OcultaColumnas(TabControl.SelectedIndex == 0 ? false : true);

                // Fields from both tabs are always sent; the inactive tab's fields are usually
                // empty because a tab switch clears them.
                oDatos.sIdTipoDocumento = Convert.ToString(ctlTipoDocumento.SelectedValue);
                oDatos.sNumeroDocumento = ctlNumeroDocumento.Text.Trim();
                oDatos.sIdDependenciaControl = Globales.DependenciaConfigurada.Trim();
                oDatos.sTipoMovimiento = Configuracion.TipoMovimientoActual;
                
                oDatos.sPrimerApellido = TxtPaterno.Text.Trim();
                oDatos.sSegundoApellido = TxtMaterno.Text.Trim();
                oDatos.sNombres = TxtNombre.Text.Trim();

                // The box starts unchecked from the designer, but LimpiaControles checks it after
                // any tab change.
                if (ctlAproximadoNombres.Checked)
                {
                    // Wraps each value in '%', e.g. "PEREZ" becomes "%PEREZ%"; an empty field
                    // becomes "%%".
                    oDatos.sPrimerApellido = "%" + oDatos.sPrimerApellido + "%";
                    oDatos.sSegundoApellido = "%" + oDatos.sSegundoApellido + "%";
                    oDatos.sNombres = "%" + oDatos.sNombres + "%";
                }

                oListado = Globales.ServicioRemoto.ListadoAutorizacionViaje(oDatos);
                // The grid is rebound only on success; on an exception it keeps its previous rows.
                DgFicha.DataSource = oListado;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Only the first failing check is reported and focused. The name tab requires just
        /// Nombres; both surnames may be blank.
        /// </summary>
        private bool ValidacionConsulta()
        {
            bool esValido = true;

            if (TabControl.SelectedIndex == 0)
            {
                if (ctlTipoDocumento.SelectedValue == null)
                {
                    MessageBox.Show("Selecciona un tipo de documento", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlTipoDocumento.Focus();
                    esValido = false;
                }
                else if (ctlNumeroDocumento.Text.Trim() == "" ) {
                    MessageBox.Show("Registrar el número de documento", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlNumeroDocumento.Focus();
                    esValido = false;
                }
            }
            else if (TabControl.SelectedIndex == 1)
            {
                if (TxtNombre.Text.Trim() == "")
                {
                    MessageBox.Show("Registre el Nombre de la Persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TxtNombre.Focus();
                    esValido = false;
                }
            }
            return esValido;
        }

        private void OcultaColumnas(bool bBandera) {
            this.DgFicha.Columns["sIdTipoDocumento"].Visible = bBandera;
            this.DgFicha.Columns["sNumeroDocumento"].Visible = bBandera;
        }
        #endregion

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            LimpiaControles();
        }

        private void LimpiaControles()
        {
            TxtPaterno.Clear();
            TxtMaterno.Clear();
            TxtNombre.Clear();
            ctlAproximadoNombres.Checked = true;
            // Selects the first sorted document type, so the filtered list needs at least one
            // entry.
            ctlTipoDocumento.SelectedIndex = 0;
            ctlNumeroDocumento.Clear();
            // Unbinding empties the grid so results never stay visible beside criteria from the
            // other tab.
            DgFicha.DataSource = null;
            DgFicha.Refresh();
        }
    }
}
