/*
 * Lists TramiteInm records from the remote service and lets the user pick one. Each parameterized
 * constructor fills m_listaInm with a different service query and binds it to the grid. Typing in
 * the quick-search box rebinds the grid to a filtered list, and clearing the box restores the full
 * list. Accepting stores the current row's item in TramiteOk and returns DialogResult.OK, so the
 * caller reads TramiteOk after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmTramiteEventoLista : Form
    {
        /// <summary>
        /// Full query result, never replaced by a search, so each search filters the complete set
        /// rather than the previous filter.
        /// </summary>
        private List<TramiteInm> m_listaInm = new List<TramiteInm>();
        private List<TramiteInm> m_listaBus = new List<TramiteInm>();
        
        /// <summary>
        /// Leaves m_listaInm empty, so the grid shows no rows and a search finds nothing.
        /// </summary>
        public FrmTramiteEventoLista()
        {
            InitializeComponent();
        }
        
        public FrmTramiteEventoLista(int nIdEvento)
        {
            InitializeComponent();
            try
            {
                m_listaInm = Globales.ServicioRemoto.TramiteInmListarPorUltimoTipoEvento(nIdEvento);
                TramiteInmBindingSource.DataSource = m_listaInm;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        public FrmTramiteEventoLista(int nIdEvento,int nIdMotivo)
        {
            InitializeComponent();
            try
            {
                m_listaInm = Globales.ServicioRemoto.TramiteInmListarEnviadosPorMotivo(nIdEvento, nIdMotivo);
                TramiteInmBindingSource.DataSource = m_listaInm;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        private void FrmTramiteEventoLista_Load(object sender, EventArgs e)
        {
            
        }

        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            // Text of only whitespace counts as empty and restores the full list.
            if (ctlBusquedaRapida.Text.Trim() != "")
            {
                MemberMatch<TramiteInm> mb = new MemberMatch<TramiteInm>();
                mb.FindClasses.Add(new FindClass("NumeroTramite", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                m_listaBus = m_listaInm.FindAll(new Predicate<TramiteInm>(mb.Match));
                TramiteInmBindingSource.DataSource = m_listaBus;
            }
            else
                TramiteInmBindingSource.DataSource = m_listaInm;


        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // With no current row, TramiteOk keeps its previous value (null unless a caller set
            // it), yet the dialog still closes with OK.
            if (grdTramites.CurrentRow != null)
            {
                TramiteOk = (TramiteInm)grdTramites.CurrentRow.DataBoundItem;
                
            }
            this.DialogResult = DialogResult.OK;
        }

        TramiteInm m_TramiteOk;
        public TramiteInm TramiteOk
        {
            get { return m_TramiteOk; }
            set { m_TramiteOk = value; }
        }
        int m_Motivo;
        public int Motivo
        {
            get { return m_Motivo; }
            set { m_Motivo = value; }
        }
    }
}
