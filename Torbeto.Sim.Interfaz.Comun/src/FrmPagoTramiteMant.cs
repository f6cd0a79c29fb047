/*
 * Registers a payment template for one procedure type. The constructor keeps the procedure-type
 * id, shows its description as the title and loads the active payment types and currencies from
 * the shared master tables. The payment type is resolved from the typed code on every text change,
 * or picked from a list dialog. Accept validates the entry, sends the template to the remote
 * service and clears the fields so another template can be entered. The description label also
 * acts as the "payment type found" flag that validation checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmPagoTramiteMant : Form
    {
        /// <summary>
        /// Fixed at construction; used both for the duplicate lookup and for the saved template.
        /// </summary>
        private Int32 m_IdTipoTramite = 0;
        /// <summary>
        /// Holds only active payment types after Cargar; both the list dialog and the typed-code
        /// lookup search it.
        /// </summary>
        private List<TipoPago> listaTiposPago = new List<TipoPago>();
        private List<Moneda> listaMonedas = new List<Moneda>();

        public FrmPagoTramiteMant(Int32 idTipoTramite)
        {
            InitializeComponent();
            m_IdTipoTramite = idTipoTramite;
            ctlTitulo.Text = Globales.TipoTramiteMaestro[idTipoTramite].Descripcion;
            Cargar();
        }

        private void cmdBusTip_Click(object sender, EventArgs e)
        {
            FrmLista<TipoPago> frm2 = new FrmLista<TipoPago>(listaTiposPago, "Tributos");
            frm2.BrowseColumns.Add(new BrowseColumnClass("IdTipoPago", "Código", 50, 0));
            frm2.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 300, 1));

            if (frm2.ShowDialog() == DialogResult.OK)
            {
                // Setting the code fires ctlIdTipoPago_TextChanged, which looks up the same
                // description; the next line sets it directly as well.
                ctlIdTipoPago.Text = frm2.Result.IdTipoPago;
                ctlDesTipoPago.Text = frm2.Result.Descripcion;
            }
            frm2.Dispose();
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            if (!Validar())
            { return; }

            // The residence code is the first character of the selected item, so "T - Temporal"
            // gives "T". The amount is converted with the current culture, the same culture
            // Validar used to accept it.
            PagoTramitePlantilla ptp = new PagoTramitePlantilla(m_IdTipoTramite, ctlIdTipoPago.Text.Trim(), Convert.ToInt32(ctlMoneda.SelectedValue), Convert.ToDecimal(ctlImporte.Text), ctlInicial.Checked, ctlResidencia.SelectedItem.ToString().Substring(0,1));
            try
            {
                Globales.ServicioRemoto.PagoTramitePlantillaRegistrar(ptp);
                // On success the dialog stays open and is cleared for the next entry; on failure
                // the entered values are left in place.
                Limpiar();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }

        private void ctlIdTipoPago_TextChanged(object sender, EventArgs e)
        {
            // A blank or unmatched code clears the description, which makes Validar reject the
            // entry.
            if (ctlIdTipoPago.Text.Trim() != "")
            {
                MemberMatch<TipoPago> matchID = new MemberMatch<TipoPago>();
                matchID.FindClasses.Add(new FindClass("IdTipoPago", ctlIdTipoPago.Text.Trim(), TipoComparacion.Igual));
                TipoPago tipo = listaTiposPago.Find(matchID.Match);

                if (tipo != null)
                {
                    ctlDesTipoPago.Text = tipo.Descripcion;
                }
                else
                {
                    ctlDesTipoPago.Text = "";
                }
            }
            else
            {
                ctlDesTipoPago.Text = "";
            }
        }

        private void ctlInicial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            { cmdGrabar.Focus(); }
        }

        private void Cargar()
        {
            listaTiposPago = new List<TipoPago>(Globales.TipoPagoMaestro.Values);
            MemberMatch<TipoPago> matchAct = new MemberMatch<TipoPago>();
            matchAct.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            // Inactive payment types can be neither listed nor matched by code.
            listaTiposPago = listaTiposPago.FindAll(matchAct.Match);

            listaMonedas = new List<Moneda>(Globales.MonedaMaestro.Values);
            MemberMatch<Moneda> matchMneda = new MemberMatch<Moneda>();
            matchMneda.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            listaMonedas = listaMonedas.FindAll(matchMneda.Match);

            MemberMatch<Moneda> matchMneda1 = new MemberMatch<Moneda>();
            // The currency with id 1 is removed from the choices in addition to the inactive ones.
            matchMneda1.FindClasses.Add(new FindClass("IdMoneda", 1, TipoComparacion.Diferente));
            listaMonedas = listaMonedas.FindAll(matchMneda1.Match);


            // When no currency remains, the combo is left unbound and SelectedValue has nothing to
            // return.
            if (listaMonedas.Count > 0)
            {
                ctlMoneda.DataSource = listaMonedas;
                ctlMoneda.DisplayMember = "Nombre";
                ctlMoneda.ValueMember = "IdMoneda";
                ctlMoneda.AutoCompleteSource = AutoCompleteSource.ListItems;
            }

            // Defaults to the first item, "R - Residente".
            ctlResidencia.SelectedIndex = 0;
        }

        private bool Validar()
        {
            bool result = false;
            // An empty description means the typed code matched no active payment type.
            if (ctlDesTipoPago.Text.Length == 0)
            {
                MessageBox.Show("Es Necesario Seleccionar el Tipo de Pago", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlIdTipoPago.Focus();
                return result;
            }

            if (ctlImporte.Text.Length == 0)
            {
                MessageBox.Show("Importe Inválido. Verifique", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlImporte.Focus();
                return result;
            }

            decimal importe;
            // Rejects text that does not parse and any amount not above zero; "0" and "-5" both
            // fail.
            if (!Decimal.TryParse(ctlImporte.Text, out importe) || importe <= 0)
            {
                MessageBox.Show("Importe Inválido. Verifique", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlImporte.Focus();
                return result;
            }

            // Allows only one template per procedure type and payment type, checked against the
            // remote service before saving.
            PagoTramitePlantilla existe = Globales.ServicioRemoto.PagoTramitePlantillaLeer(m_IdTipoTramite, ctlIdTipoPago.Text.Trim());
            if (existe != null)
            {
                MessageBox.Show("El Pago para el Trámite ya Existe. Verifique", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlIdTipoPago.Focus();
                return result;
            }

            result = true;
            return result;
        }

        private void Limpiar()
        {
            ctlIdTipoPago.Text = "";
            ctlImporte.Text = "";
            ctlInicial.Checked = false;
            // Returns to the first currency of the filtered list.
            ctlMoneda.SelectedIndex = 0;
            ctlResidencia.SelectedIndex = 0;

            ctlIdTipoPago.Focus();
        }
    }
}
