/*
 * Shows and issues a collection order for an immigration procedure. The form reads the procedure's
 * person, foreign-resident record and any stored order through Globales.ServicioRemoto, fills
 * read-only fields and works out the amount. The TramiteInm constructor fills the payment-type
 * list ctlTP2, then Load runs CargarMaestros, which calls CargarDatos, CargarImporteOrdenExistente
 * and MostrarOrdenExistente in that order. For payment type 1856 the amount is the whole number of
 * days between the order date and the stay-expiry date, recomputed whenever the order date or that
 * type changes. Saving registers a new order, reads back its number and locks the amount and type;
 * preview and print share one report-filling method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmOrdenCobranza : Form
    {
        /// <summary>
        /// The order stored for this procedure's number, or null when none exists yet; reloaded by
        /// the display steps and again after saving.
        /// </summary>
        OrdenCobranza m_ordencobranza;
        /// <summary>
        /// Payment type of the stored order, used only to show its description in both payment
        /// combos.
        /// </summary>
        TipoPago me_tipopago;
        Extranjero me_extranjero;
        /// <summary>
        /// Active payment types from Globales.TipoPagoMaestro, sorted by IdTipoPago descending;
        /// bound to the hidden ctlCodTipoPago and offered by its F12 picker.
        /// </summary>
        private List<TipoPago> m_tipopago;
        /// <summary>
        /// Payment types allowed for this procedure's template; bound to ctlTP2, whose selection is
        /// what gets saved and printed.
        /// </summary>
        private List<TipoPago> coltipopago = new List<TipoPago>();
        /// <summary>
        /// Last computed gap between order date and stay date, overwritten by each calculation.
        /// </summary>
        TimeSpan excesoPermanencia;

        /// <summary>
        /// Payment template for the procedure type; its IdTipoPago selects which payment types
        /// ctlTP2 lists.
        /// </summary>
        private PagoTramitePlantilla m_pagotramiteplantilla;

        /// <summary>
        /// Leaves m_tramiteinm null, so the tramiteinm property must be set before the form loads,
        /// because CargarMaestros reads m_tramiteinm.IdPersona.
        /// </summary>
        public FrmOrdenCobranza()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets only m_tramite; CargarMaestros still reads m_tramiteinm, so the tramiteinm property
        /// must also be set before Load.
        /// </summary>
        public FrmOrdenCobranza(Tramite tramite)
        {
            InitializeComponent();
            m_tramite = tramite;
        }

        public FrmOrdenCobranza(TramiteInm tramiteinm)
        {
            InitializeComponent();
            m_tramiteinm = tramiteinm;
            // This fills ctlTP2 before Load, so CargarImporteOrdenExistente and the report can read its SelectedItem. It
            // needs tramiteinm, so this constructor is the one that populates the payment list.
            ctlistar();

        }


        private Tramite m_tramite;
        public Tramite tramite
        {
            get { return m_tramite; }
            set { m_tramite = value; }
        }

        private TramiteInm m_tramiteinm;
        public TramiteInm tramiteinm
        {
            get { return m_tramiteinm; }
            set { m_tramiteinm = value; }
        }

        private Persona m_persona;
        public Persona persona
        {
            get { return m_persona; }
            set { m_persona = value; }
        }

        private void FrmOrdenCobranza_Load(object sender, System.EventArgs e)
        {
            // DOLARES is preselected before loading, and CargarImporteOrdenExistente replaces it when a stored order
            // exists.
            ctlTipoMoneda.SelectedIndex = 0;

            // Everything else the form shows is loaded from here, after the currency default above
            // is in place.
            CargarMaestros();

        }

        void ctlistar()
        {
            // Reads the payment template for the procedure type; ctlTP2 is then filled from the
            // payment types tied to its IdTipoPago.
            m_pagotramiteplantilla = Globales.ServicioRemoto.PagoTramitePlantillaLeerInicial(m_tramiteinm.IdTipoTramite); // descripcion de pago que puede ser 1856, 5558, 5556
           
            #region LLENAR TIPO PAGO 1856, 5558, 5556
            /***********************************************************
             LLENAR TIPO PAGO 1856, 5558, 5556
            **************************************************************/
            ctlTP2.DataSource = null;

            // An empty result leaves ctlTP2 unbound, so it has no SelectedItem and saving stops at
            // the payment-type check.
            coltipopago = new List<TipoPago>(Globales.ServicioRemoto.TipoPagoListarTipTram(m_pagotramiteplantilla.IdTipoPago));

            
            if (coltipopago.Count > 0)
            {
                // ValueMember is IdTipoPago, so SelectedValue holds the payment code that
                // ctlTP2_SelectedIndexChanged compares against.
                ctlTP2.DataSource = coltipopago;
                ctlTP2.DisplayMember = "Descripcion";
                ctlTP2.ValueMember = "IdTipoPago";
                ctlTP2.AutoCompleteSource = AutoCompleteSource.ListItems;

            }
            #endregion  
            
        }

        private void CargarDatos()
        {

            /***********************************************************
             LLENA LOS CONTROL DE PERSONA
            **************************************************************/

            if (m_persona != null)  
            {
               
                // Only reached with a loaded person; the else branch disables every action and
                // shows the warning label instead.
                ctlNombres.Text = (m_persona.Nombre);
                ctlApellidos.Text = (m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno);
                // Nationality text comes from the country master keyed by the person's nationality
                // id.
                ctlNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                
                // Order date comes from the server clock, not the local one; assigning it raises
                // ctlFechaOrden_TextChanged, which already recalculates the amount.
                ctlFechaOrden.Text = Convert.ToString(Globales.ServicioRemoto.FechaActual());

                // ctlTramite must hold the procedure number before CargarImporteOrdenExistente,
                // which looks up the stored order by this text.
                ctlTramite.Text = m_tramiteinm.NumeroTramite;
                ctlMotivo.Text = m_tramiteinm.DescTipoTramite;
                CalcularImporteDiasExceso();
            }
            else
            {
                // With no person every action is disabled, so llenarDatosReporte, which reads
                // m_persona, cannot be reached.
                cmdGrabar.Enabled = false;
                ctlImporte.ReadOnly = false;
                ctlCodTipoPago.Enabled = false;
                ctlTP2.Enabled = false;
                ctlTipoMoneda.Enabled = false;
                chkActivo.Enabled = false;
                cmdImprimir.Enabled = false;
                cmdVistaPrevia.Enabled = false;
                ctlAtencion.Visible = true;
                MessageBox.Show("No puede tener Orden de Cobranza, sin una Persona", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }

        private void CargarMaestros()
        {

           #region CARGARPERSONA
            /***********************************************************
             CARGA Y LEE A LAS PERSONA
            **************************************************************/
            m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteinm.IdPersona);//llenar persona del trámite

            // A null person means the procedure has no pre-selected person; the else branch then
            // disables every action.
            if (m_persona != null)
            {
                  //llenar extranjero
                me_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                // This must be filled before CargarDatos. Setting ctlFechaOrden there fires
                // TextChanged, which runs CalcularImporteDiasExceso, and CalcularImporteDiasExceso reads this stay date.
                ctlfechPerma.Text = Convert.ToString(me_extranjero.FechaEstadia);
                       
                //lleno TipoPago de la clase
                m_tipopago = new List<TipoPago>(Globales.TipoPagoMaestro.Values);

                // The order of these steps matters. CargarDatos computes a fresh amount, CargarImporteOrdenExistente
                // overrides it from a stored order, and MostrarOrdenExistente then shows the stored importe and locks
                // the form.
                CargarDatos();

                CargarImporteOrdenExistente();


                #region TIPOPAGO
                /***********************************************************
                 FILTRO EL TIPO PAGO QUE ESTEN ACTIVOS
                **************************************************************/
                MemberMatch<TipoPago> tpd = new MemberMatch<TipoPago>();
                // Keeps only types whose Activo member equals true.
                tpd.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                m_tipopago = m_tipopago.FindAll(tpd.Match);

                MemberComparer<TipoPago> tpo = new MemberComparer<TipoPago>();
                // Descending by IdTipoPago, so higher codes appear first in the hidden combo and
                // the F12 picker.
                tpo.SortClasses.Add(new SortClass("IdTipoPago", SortDirection.Descending));
                m_tipopago.Sort(tpo);

                // Binding the list can select its first item and raise
                // ctlCodTipoPago_SelectedIndexChanged, which needs ctlFechaOrden already filled by
                // CargarDatos.
                ctlCodTipoPago.DataSource = m_tipopago;

                ctlCodTipoPago.ValueMember = "IdTipoPago";
                ctlCodTipoPago.DisplayMember = "Descripcion";
                #endregion


                // Runs last so a stored order's type, number, date and importe replace whatever
                // the earlier steps put in the controls.
                MostrarOrdenExistente();

            }
            else
            {
                cmdGrabar.Enabled = false;
                ctlImporte.ReadOnly = false;
                ctlCodTipoPago.Enabled = false;
                ctlTP2.Enabled = false;
                ctlTipoMoneda.Enabled = false;
                chkActivo.Enabled = false;
                cmdImprimir.Enabled = false;
                cmdVistaPrevia.Enabled = false;
                ctlAtencion.Visible = true;
                MessageBox.Show("No puede tener su trámite Orden de Cobranza, por no haber pre-seleccionado una Persona", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #endregion

        }

        void MostrarOrdenExistente()
        {

            #region ORDENCOBRANZA
            /***********************************************************
             LEO LOS DATOS QUE TENGA ORDENCOBRANZA
            **************************************************************/
            m_ordencobranza = Globales.ServicioRemoto.OrdenCobranzaLeerNumTramite(m_tramiteinm.NumeroTramite);
            // A stored order locks type, date and amount and disables Grabar; without one, only
            // Grabar is enabled and the fields stay as computed.
            if (m_ordencobranza != null)
            {
                me_tipopago = Globales.ServicioRemoto.TipoPagoLeer(m_ordencobranza.IdTipoPago);
                // Both combos are set by display text, which selects the list item whose
                // Descripcion matches.
                ctlCodTipoPago.Text = me_tipopago.Descripcion;
                ctlCodTipoPago.Enabled = false;
                ctlTP2.Text = me_tipopago.Descripcion;
                ctlTP2.Enabled = false;
                lblOrdCobr.Text = m_ordencobranza.NumeroOrden;
                cmdGrabar.Enabled = false;
                // Setting the date raises TextChanged and may recompute the amount, so the stored
                // importe is assigned after it to win.
                ctlFechaOrden.Text = Convert.ToString(m_ordencobranza.FechaOrden);
                ctlFechaOrden.Enabled = false;
                ctlImporte.Text = m_ordencobranza.Importe.ToString();
                ctlImporte.ReadOnly = true;
            }
            else
            {
                cmdGrabar.Enabled = true;
            }
            #endregion


        }

        private void ctlCodTipoPago_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            #region CALCULA IMPORTE
            // Recognises two payment codes as day-based charges; any other type leaves the amount
            // untouched.
            if (Convert.ToString(((TipoPago)ctlCodTipoPago.SelectedItem).IdTipoPago) == "M001"
                || Convert.ToString(((TipoPago)ctlCodTipoPago.SelectedItem).IdTipoPago) == "1856")
            {
                DateTime fechaOrden;
                DateTime fechapermanencia;
                fechaOrden = Convert.ToDateTime(ctlFechaOrden.Text);
                // An empty masked date reads as the literals "  /  /", and then the current moment
                // stands in for the stay date.
                fechapermanencia = ctlfechPerma.Text == "  /  /" ? DateTime.Now : Convert.ToDateTime(ctlfechPerma.Text);

                excesoPermanencia = fechaOrden.Subtract(fechapermanencia);
                // Convert.ToInt32 rounds to the nearest whole day; DateTime.Now carries a time of
                // day, so a gap of -0.4 days gives 0 while -0.6 gives -1 and the warning.
                int dias = Convert.ToInt32(excesoPermanencia.TotalDays);

                if (dias >= 0)
                {
                    // The amount is the day count itself: an order date five days past the stay
                    // date gives importe 5.
                    ctlImporte.Text = dias.ToString();
                }
                else
                {
                    MessageBox.Show("El trámite No puede tener Orden de Cobranza - El Monto no puede ser menor a cero", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlImporte.ReadOnly = true;
                }
            }
            #endregion

        }

        /// <summary>
        /// Must run after CargarDatos, because it reads ctlTramite, ctlFechaOrden and ctlfechPerma,
        /// and before MostrarOrdenExistente, which has the last word.
        /// </summary>
        void CargarImporteOrdenExistente()
        {

            #region ORDENCOBRANZA
            /***********************************************************
             LEO LOS DATOS QUE TENGA ORDENCOBRANZA
            **************************************************************/
            m_ordencobranza = Globales.ServicioRemoto.OrdenCobranzaLeerNumTramite(ctlTramite.Text);
            if (m_ordencobranza != null)
            {
                // An unbound ctlTP2 has no selection; the empty code then differs from any stored
                // type, so the final branch reopens editing.
                string tipope = ctlTP2.SelectedItem != null ? Convert.ToString(((TipoPago)ctlTP2.SelectedItem).IdTipoPago) : "";
              
                // Printing needs a stored order; the Imprimir button starts disabled.
                cmdImprimir.Enabled = true;
                // For the day-based type the amount is recomputed from the form's dates instead of
                // taken from the stored order.
                if (m_ordencobranza.IdTipoPago == "1856")
                {
                    DateTime fechaOrden;
                    DateTime fechapermanencia;
                    fechaOrden = Convert.ToDateTime(ctlFechaOrden.Text);
                    fechapermanencia = ctlfechPerma.Text == "  /  /" ? DateTime.Now : Convert.ToDateTime(ctlfechPerma.Text);
                    excesoPermanencia = fechaOrden.Subtract(fechapermanencia);
                    int dias = Convert.ToInt32(excesoPermanencia.TotalDays);

                    // Currency ids map back to combo positions: 3 selects DOLARES at index 0 and 2
                    // selects SOLES at index 1, the reverse of the mapping used when saving.
                    ctlTipoMoneda.SelectedIndex = m_ordencobranza.IdMoneda == 3 ? 0 : m_ordencobranza.IdMoneda == 2 ? 1 : 2;
                    ctlImporte.Text = dias.ToString();

                    ctlCodTipoPago.Enabled = false;
                    ctlTP2.Enabled = false;
                }
                else if (m_ordencobranza.IdTipoPago == "5558" || m_ordencobranza.IdTipoPago == "5556")
                {
                        // Types 5558 and 5556 keep the stored amount and make it read-only.
                        ctlImporte.Text = Convert.ToString(m_ordencobranza.Importe);
                        ctlTipoMoneda.SelectedIndex = m_ordencobranza.IdMoneda == 3 ? 0 : m_ordencobranza.IdMoneda == 2 ? 1 : 2;
                        ctlImporte.ReadOnly = true;  
                }
                else if (m_ordencobranza.IdTipoPago != tipope)
                {
                    // A stored type that differs from the current ctlTP2 selection clears the
                    // amount and reopens both payment combos for a new choice.
                    ctlImporte.Text = "";
                    ctlImporte.ReadOnly = false;
                    ctlCodTipoPago.Enabled = true;
                    ctlTP2.Enabled = true;
                }
            }
            else
            {
                // Without a stored order the amount can be typed in by hand.
                ctlImporte.ReadOnly = false;
            }
            #endregion
        }

        private void cmdVistaPrevia_Click(object sender, System.EventArgs e)
        {

            // Preview requires some amount text; printing does not check it, since its button is
            // enabled only once an order exists.
            if (ctlImporte.Text == null || ctlImporte.Text == "")
            {
                MessageBox.Show("Ingrese el monto a pagar.", "Error en Monto");
                return;
            }
            rptOrdenCobranza rpt = new rptOrdenCobranza();
            llenarDatosReporte(rpt);
            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false }, rpt, this);
        }

        private void cmdImprimir_Click(object sender, System.EventArgs e)
        {

            rptOrdenCobranza rpt = new rptOrdenCobranza();
            llenarDatosReporte(rpt);
            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false }, rpt, this);
        }

        private void llenarDatosReporte(rptOrdenCobranza rpt)
        {
            // Reads m_persona without a null check; the buttons that lead here are disabled
            // whenever no person was loaded.
            rpt.SetParameterValue("Nombre", m_persona.Nombre != null ? m_persona.Nombre : "- NO ESPECIFICA -");
            rpt.SetParameterValue("Apellido Paterno", m_persona.ApellidoPaterno != null ? m_persona.ApellidoPaterno : "- NO ESPECIFICA -");
            rpt.SetParameterValue("Apellido Materno", m_persona.ApellidoMaterno != null ? m_persona.ApellidoMaterno : "- NO ESPECIFICA -");
            rpt.SetParameterValue("Nacionalidad", ctlNacionalidad.Text != null ? ctlNacionalidad.Text : "- NO ESPECIFICA -");
            rpt.SetParameterValue("Numero Tramite", m_tramiteinm.NumeroTramite != null ? m_tramiteinm.NumeroTramite : "- NO ESPECIFICA -");
            rpt.SetParameterValue("DescTipoTramite", m_tramiteinm.DescTipoTramite != null ? m_tramiteinm.DescTipoTramite : "- NO ESPECIFICA -");
            rpt.SetParameterValue("Monto", ctlImporte.Text != null ? ctlImporte.Text : "- NO ESPECIFICA -");
            // "<>" is the label's initial text, meaning no order number has been assigned yet.
            rpt.SetParameterValue("NumOrdCobr", lblOrdCobr.Text != "<>" ? lblOrdCobr.Text : "- NO ESPECIFICA -");

            // The currency items are padded to seven characters or more, so the first seven give
            // "DOLARES" or "SOLES  " followed by two spaces.
            if (ctlTipoMoneda.Text.Substring(0, 7).ToString() == "")
            {
                rpt.SetParameterValue("Moneda", "- NO ESPECIFICA -");
            }
            else if (ctlTipoMoneda.Text.Substring(0, 7).ToString() != "")
            {
                rpt.SetParameterValue("Moneda", ctlTipoMoneda.Text.Substring(0, 7).ToString());
            }
            // Any currency other than DOLARES gets the S/. symbol.
            if (ctlTipoMoneda.Text.Substring(0, 7).ToString() == "DOLARES")
            {
                rpt.SetParameterValue("MonedaSigla", "US$.");
            }
            else if (ctlTipoMoneda.Text.Substring(0, 7).ToString() != "DOLARES")
            {
                rpt.SetParameterValue("MonedaSigla", "S/.");
            }

            // The printed payment type is the description of the ctlTP2 selection, not of the
            // hidden ctlCodTipoPago.
            if (ctlTP2.SelectedItem == null || Convert.ToString(((TipoPago)ctlTP2.SelectedItem).IdTipoPago) == "")
            {
                rpt.SetParameterValue("TipoPago", "- NO ESPECIFICA -");
            }
            else if (Convert.ToString(((TipoPago)ctlTP2.SelectedItem).IdTipoPago) != "")
            {
                rpt.SetParameterValue("TipoPago", Convert.ToString(((TipoPago)ctlTP2.SelectedItem).Descripcion));
            }
        }

        private void cmdCancelar_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        
        private void cmdGrabar_Click(object sender, System.EventArgs e)
        {

            // Three checks run before anything is sent: amount present, amount parses as decimal
            // in the current culture, and a payment type selected in ctlTP2.
            if (ctlImporte.Text == "")
            {
                MessageBox.Show("Colocar el Importe", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlImporte.Focus();
                return;
            }

            decimal importe;
            if (!decimal.TryParse(ctlImporte.Text, out importe))
            {
                MessageBox.Show("Colocar el Importe", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlImporte.Focus();
                return;
            }

            if (ctlTP2.SelectedItem == null)
            {
                MessageBox.Show("Seleccione el Tipo de Pago", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            #region GRABA ORDENCOBRANZA
            /***********************************************************
             GRABA DATOS DE LA CLASE ORDEN DE COBRANZA
            **************************************************************/
            int IdMoneda;
            // Trim is needed because the SOLES item carries trailing spaces; any other text maps
            // to currency id 1.
            if (ctlTipoMoneda.Text.Trim() == "SOLES") { IdMoneda = 2; }
            else if (ctlTipoMoneda.Text.Trim() == "DOLARES") { IdMoneda = 3; }
            else { IdMoneda = 1; }

            string sEstacion = "ORC";
            string DependenciaCod = Globales.DependenciaConfigurada;
            // The order is registered with "0" as its number, so the number it gets is only known
            // from the read-back that follows.
            Globales.ServicioRemoto.OrdenCobranzaRegistrar("0", ctlTramite.Text, Convert.ToDateTime(ctlFechaOrden.Text),
                Convert.ToInt32(IdMoneda), importe, Convert.ToString(((TipoPago)ctlTP2.SelectedItem).IdTipoPago),
                chkActivo.Checked, sEstacion, DependenciaCod);


            // Reloads the order by procedure number to pick up the number it was given, which the
            // label and the message then show.
            m_ordencobranza = Globales.ServicioRemoto.OrdenCobranzaLeerNumTramite(ctlTramite.Text);
            lblOrdCobr.Text = m_ordencobranza.NumeroOrden;
            #endregion




            MessageBox.Show("Orden Cobranza " + m_ordencobranza.NumeroOrden + ".", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After saving, the amount and type are frozen and printing is enabled. This mirrors
            // how MostrarOrdenExistente shows an existing order.
            cmdGrabar.Enabled = false;
            // Unlike MostrarOrdenExistente, this disables the amount box rather than only making
            // it read-only.
            ctlImporte.Enabled = false;
            ctlCodTipoPago.Enabled = false;
            ctlTP2.Enabled = false;
            cmdImprimir.Enabled = true;
        }

        private void chkActivo_CheckedChanged(object sender, System.EventArgs e)
        {
            // Assigning the value the box already holds changes nothing and raises no further
            // event, so the handler cannot loop.
            if (chkActivo.Checked)
            {
                chkActivo.Checked = true;
            }
            else
            {
                chkActivo.Checked = false;
            }

        }

        private void ctlCodTipoPago_KeyDown(object sender, KeyEventArgs e)
        {

            // F12 opens a picker over the active payment types; on OK the combo text is set to the
            // chosen code rather than its description.
            if (e.KeyCode == Keys.F12)
            {
                FrmListaSmall<TipoPago> frm = new FrmListaSmall<TipoPago>(m_tipopago, "TipoPago");

                frm.BrowseColumns.Add(new BrowseColumnClass("IdTipoPago", "Código", 50, 0));
                frm.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripcion", 200, 1));
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ctlCodTipoPago.Text = frm.Result.IdTipoPago;
                    frm.Dispose();
                }
            }
        }

        private void ctlTP2_SelectedIndexChanged(object sender, EventArgs e)
        {

           
            // Casts SelectedItem without a null check, so the handler expects ctlTP2 to have a
            // selection whenever it fires.
            string tipope = Convert.ToString(((TipoPago)ctlTP2.SelectedItem).IdTipoPago);

            // 1856 derives the amount from the dates; 5558 and 5556 make it editable and keep any
            // text already there.
            if (ctlTP2.SelectedValue.ToString() == "1856")
            {
                CalcularImporteDiasExceso();
            }
            else if (ctlTP2.SelectedValue.ToString() == "5558" || ctlTP2.SelectedValue.ToString() == "5556")
            {
                ctlImporte.ReadOnly = false;
            }
            else if (ctlTP2.SelectedValue.ToString() == tipope)
            {
                ctlImporte.Text = "";
                ctlImporte.ReadOnly = false;
            }
        }

        /// <summary>
        /// Shared by CargarDatos, the order-date change handler and the 1856 choice in ctlTP2; it
        /// reads both date boxes and writes ctlImporte or warns.
        /// </summary>
        void CalcularImporteDiasExceso()
        {
            DateTime fechaOrden;
            DateTime fechapermanencia;
            fechaOrden = Convert.ToDateTime(ctlFechaOrden.Text);
            fechapermanencia = ctlfechPerma.Text == "  /  /" ? DateTime.Now : Convert.ToDateTime(ctlfechPerma.Text);

            excesoPermanencia = fechaOrden.Subtract(fechapermanencia);
            int dias = Convert.ToInt32(excesoPermanencia.TotalDays);

            if (dias >= 0)
            {
                ctlImporte.Text = dias.ToString();
            }
            else
            {
                MessageBox.Show("El trámite No puede tener Orden de Cobranza - El Monto no puede ser menor a cero", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A negative day count leaves the previous amount text in place and makes the box
                // read-only, so it cannot be typed over.
                ctlImporte.ReadOnly = true;
            }
        }

        private void ctlFechaOrden_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This parse throws on a half-typed date, and the catch below absorbs it. So CalcularImporteDiasExceso
                // only runs once the whole date parses in the current culture.
                Convert.ToDateTime(ctlFechaOrden.Text);
                // The check only matters for an empty mask, and an empty mask already fails the
                // parse above.
                if (ctlFechaOrden.Text != "  /  /")
                {
                    CalcularImporteDiasExceso();
                }
            }
            catch (Exception)
            {
                //No hay que hacer nada en caso de error
            }
        }

        private void ctlFechaOrden_Leave(object sender, EventArgs e)
        {
        }

    }
}
