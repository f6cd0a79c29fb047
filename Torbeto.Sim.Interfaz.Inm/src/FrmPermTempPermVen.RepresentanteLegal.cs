/*
 * Lets the user pick, clear, view and save a legal representative for a procedure, and also covers
 * the Interpol record step, the delivery-place combo, date-part formatting and disposal. The
 * chosen representative's Guid lives in txtRepLegId.Tag and the name in txtRepLegal. btnRepLegal2
 * sets both, btnQRepLeg2 clears both, and btnVRepLeg2 and btnGrabarRL read them. Saving only
 * proceeds once the remote service returns a request record for the procedure number. It then
 * creates a new resolution record or modifies the existing one, depending on whether
 * LeerPermTempPerma finds one.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FrmPermTempPermVen : Form
    {
        /// <summary>
        /// Returns the day of month as two digits: for example day 7 gives "07" and day 23 falls
        /// through to "23". A null argument becomes DateTime.MinValue through Convert.ToDateTime,
        /// so it yields "01".
        /// </summary>
        private string RetornaDia(DateTime? fecha)
        {
            string str = "";
            DateTime time = Convert.ToDateTime(fecha);
            switch (time.Day)
            {
                case 1:
                    return "01";

                case 2:
                    str = str + "02";
                    return str;

                case 3:
                    return "03";

                case 4:
                    return "04";

                case 5:
                    return "05";

                case 6:
                    return "06";

                case 7:
                    return "07";

                case 8:
                    return "08";

                case 9:
                    return "09";
            }
            return Convert.ToDateTime(fecha).Day.ToString();
        }

        /// <summary>
        /// Maps the month to its lower-case Spanish name, for example March gives "marzo". Only
        /// month 12 can reach the final return.
        /// </summary>
        private string RetornaMesText(DateTime fecha)
        {
            switch (fecha.Month)
            {
                case 1:
                    return "enero";

                case 2:
                    return "febrero";

                case 3:
                    return "marzo";

                case 4:
                    return "abril";

                case 5:
                    return "mayo";

                case 6:
                    return "junio";

                case 7:
                    return "julio";

                case 8:
                    return "agosto";

                case 9:
                    return "septiembre";

                case 10:
                    return "octubre";

                case 11:
                    return "noviembre";
            }
            return "diciembre";
        }

        private void btnGrabarRL_Click(object sender, EventArgs e)
        {
            // The save requires the request record to exist first; without it the user is sent to
            // CmdGrabar and nothing is written.
            this.m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(this.tramiteInmActual.NumeroTramite, false);
            if (this.m_CCM == null)
            {
                MessageBox.Show("Primero Grabar el registro de solicitud", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.CmdGrabar.Focus();
            }
            else
            {
                PermTempPermaResol resol = new PermTempPermaResol();
                // An existing resolution for this procedure number decides whether the form
                // inserts or modifies.
                resol = Globales.ServicioRemoto.LeerPermTempPerma(this.tramiteInmActual.NumeroTramite);
                PermTempPermaResol objPermTempPermaResol = new PermTempPermaResol();
                if (resol == null)
                {
                    objPermTempPermaResol.bActivo = true;
                    objPermTempPermaResol.bInterdicto = this.chkInterdicto.Checked;
                    // An empty name saves no representative. Otherwise the Tag is cast to Guid, so
                    // it must hold the id set by btnRepLegal2.
                    if (this.txtRepLegal.Text == "")
                    {
                        objPermTempPermaResol.nIdRepresentLeg = null;
                    }
                    else
                    {
                        objPermTempPermaResol.nIdRepresentLeg = new Guid?((Guid) this.txtRepLegId.Tag);
                    }
                    objPermTempPermaResol.sNumeroTramite = this.tramiteInmActual.NumeroTramite;
                    objPermTempPermaResol.sVincFamiliar = this.txtVinculoFam.Text;
                    int num = 0;
                    num = Globales.ServicioRemoto.PermTempPermaResolRegistrar(objPermTempPermaResol);
                    // A non-zero result is treated as success; on zero no message is shown.
                    if (num != 0)
                    {
                        MessageBox.Show("Registro Grabado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    objPermTempPermaResol.bActivo = true;
                    objPermTempPermaResol.bInterdicto = this.chkInterdicto.Checked;
                    if (this.txtRepLegal.Text == "")
                    {
                        objPermTempPermaResol.nIdRepresentLeg = null;
                    }
                    else
                    {
                        objPermTempPermaResol.nIdRepresentLeg = new Guid?((Guid) this.txtRepLegId.Tag);
                    }
                    objPermTempPermaResol.sNumeroTramite = this.tramiteInmActual.NumeroTramite;
                    objPermTempPermaResol.sVincFamiliar = this.txtVinculoFam.Text;
                    // Sends the new values, the loaded record and its id; the confirmation is
                    // shown whenever the call returns without throwing.
                    Globales.ServicioRemoto.ModificarPTPResolTramite(objPermTempPermaResol, resol, resol.nIdPTPResol);
                    MessageBox.Show("Registro Modificado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void btnRepLegal2_Click(object sender, EventArgs e)
        {
            // Searching is only allowed once a procedure with a number is loaded.
            if (this.tramiteInmActual != null && this.tramiteInmActual.NumeroTramite != null)
            {
                FrmAgregadoBuscar buscar = new FrmAgregadoBuscar("I");
                buscar.ShowDialog();
                if (buscar.DialogResult == DialogResult.OK)
                {
                    DialogResult result2 = MessageBox.Show("¿Desea cambiar de Representante Legal?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result2 == DialogResult.Yes)
                    {
                        // representante is reset before the selection check, so a null selection
                        // leaves an empty Agregado while the text boxes keep their previous
                        // values.
                        this.representante = new Agregado();
                        if (buscar.agregadoSeleccionado != null)
                        {
                            this.representante = buscar.agregadoSeleccionado;
                            this.txtRepLegId.Tag = buscar.agregadoSeleccionado.IdAgregado;
                            this.txtRepLegal.Text = buscar.agregadoSeleccionado.NombreRazon;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clearing the name and Tag means a later save stores a null representative id and the
        /// view button refuses to open a record.
        /// </summary>
        private void btnQRepLeg2_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Desea Retirar al Representante Legal.... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                this.txtRepLegal.Text = "";
                this.txtRepLegId.Text = "";
                this.txtRepLegId.Tag = null;
            }
        }

        private void btnVRepLeg2_Click(object sender, EventArgs e)
        {
            // The Tag, not the text box, decides whether there is a representative to show.
            if (this.txtRepLegId.Tag == null)
            {
                MessageBox.Show("No se puede Ver Representante Legal, No puede ver ficha", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The record is read fresh from the service by id. If the service returns null,
                // nothing is opened.
                Agregado agregado = Globales.ServicioRemoto.AgregadoLeer(new Guid?((Guid) this.txtRepLegId.Tag));
                if (agregado != null)
                {
                    FrmRegAgregado agregado2 = new FrmRegAgregado(agregado, true);
                    agregado2.ShowDialog();
                }
            }
        }

        private void cmdFicha_Click(object sender, EventArgs e)
        {
            if (this.tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede realizar ninguna Resolución de Gerencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (((this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])) && (this.m_etapaActual.Estado == "I")) || ((((this.m_etapaActual.IdEtapa == 11) || (this.m_etapaActual.IdEtapa == 12)) || ((this.m_etapaActual.IdEtapa == 2) || (this.m_etapaActual.IdEtapa == 4))) || (this.m_etapaActual.IdEtapa == 6)))
            {
                string str = "";
                DateTime time = new DateTime();
                FrmFichaInterpol interpol = new FrmFichaInterpol(this.tramiteInmActual);
                // Dialog values are copied before Dispose. Cancelling disposes the dialog and
                // leaves the form unchanged.
                if (interpol.ShowDialog() == DialogResult.OK)
                {
                    str = interpol.sNumeroTramite;
                    time = interpol.sFechaInterpol;
                    this.EstadoFichaInterpol = interpol.sEstadoDocumento;
                    interpol.Dispose();
                }
                else
                {
                    interpol.Dispose();
                    return;
                }
                // Only the state matching ESTADO_FICHA_INTERPOL_2 records the output document and
                // locks the fields. Any other state unlocks them for manual entry, while
                // EstadoFichaInterpol still keeps the returned state.
                if (this.EstadoFichaInterpol == int.Parse(Globales.ParametroMaestro["ESTADO_FICHA_INTERPOL_2"].ToString()))
                {
                    try
                    {
                        // The service update comes before the controls are filled and
                        // ActualizarTramite runs. If it throws, the fields stay editable and the
                        // error goes to SimException.LanzarError.
                        Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INTERPOL"], str, time);
                        this.ctlInterpol.Text = str;
                        this.ctlFechaInterpol.Text = time.ToString();
                        this.ActualizarTramite();
                        this.ctlInterpol.Enabled = false;
                        this.ctlFechaInterpol.Enabled = false;
                    }
                    catch (Exception exception)
                    {
                        SimException.LanzarError(exception);
                    }
                }
                else
                {
                    this.ctlInterpol.Enabled = true;
                    this.ctlFechaInterpol.Enabled = true;
                }
            }
        }

        /// <summary>
        /// When editable, the combo lists the places of the procedure's own dependency. Otherwise
        /// it looks up the place already stored for the procedure and lists every place of that
        /// place's dependency. A null dependency id binds an empty list.
        /// </summary>
        public void cargar_lugar_entrega(bool isEditable)
        {
            List<LugarEntregaDependencia> list = new List<LugarEntregaDependencia>();
            if (isEditable)
            {
                list = Globales.ServicioRemoto.LugarEntregaPorDependencia(this.tramiteInmActual.IdDependencia.Trim());
            }
            else
            {
                LugarEntregaDependencia dependencia = Globales.ServicioRemoto.ObtenerLugarEntrega(this.tramiteInmActual.NumeroTramite);
                if (dependencia.IdDependencia != null)
                {
                    list = Globales.ServicioRemoto.LugarEntregaPorDependenciaTodos(dependencia.IdDependencia.Trim());
                }
            }
            // DataSource is set before ValueMember and DisplayMember so the combo binds on the id
            // and name properties of LugarEntregaDependencia.
            this.cmbLugarEntrega.DataSource = list;
            this.cmbLugarEntrega.ValueMember = "IdLugarEntregaDep";
            this.cmbLugarEntrega.DisplayMember = "nombreLugarEntrega";
        }

        /// <summary>
        /// Same binding as the editable branch of cargar_lugar_entrega.
        /// </summary>
        public void obtener_lugar_entrega()
        {
            List<LugarEntregaDependencia> list = new List<LugarEntregaDependencia>();
            list = Globales.ServicioRemoto.LugarEntregaPorDependencia(this.tramiteInmActual.IdDependencia.Trim());
            this.cmbLugarEntrega.DataSource = list;
            this.cmbLugarEntrega.ValueMember = "IdLugarEntregaDep";
            this.cmbLugarEntrega.DisplayMember = "nombreLugarEntrega";
        }

        private void cmbLugarEntrega_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled blocks typed text, so a place can only be picked
            // from the list.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the Form disposal pattern: the components container is released only on
            // explicit disposal, and the base form is always disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
