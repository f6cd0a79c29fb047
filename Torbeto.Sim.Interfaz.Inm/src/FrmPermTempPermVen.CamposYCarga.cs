// Controls, fields and members the screen's handlers share.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPermTempPermVen
    {
        private System.Windows.Forms.Button CmdGrabar;
        private System.Windows.Forms.BindingSource EtapasBindingSource;
        private System.Windows.Forms.BindingSource PagosBindingSource;
        private System.Windows.Forms.Button btnApelarCCM;
        private System.Windows.Forms.Button btnCovMT;
        private System.Windows.Forms.Button btnGrabarRL;
        private System.Windows.Forms.Button btnImprForm;
        private System.Windows.Forms.Button btnInfPerRes;
        private System.Windows.Forms.Button btnObsRevision;
        private System.Windows.Forms.Button btnQRepLeg2;
        private System.Windows.Forms.Button btnRepLegal2;
        private System.Windows.Forms.Button btnVRepLeg2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox chkInterdicto;
        private System.Windows.Forms.ComboBox cmbLugarEntrega;
        private System.Windows.Forms.Button cmdEntidad;
        private System.Windows.Forms.Button cmdFicha;
        private System.Windows.Forms.Button cmdFichaEntidad;
        private System.Windows.Forms.Button cmdHojaRuta;
        private System.Windows.Forms.Button cmdQuitarEntidad;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox ctlCodCalmigActual;
        private System.Windows.Forms.Label ctlDesCalmigActual;
        private System.Windows.Forms.Label ctlDesTipoCalActual;
        private System.Windows.Forms.Label ctlDescTipoCal;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaInforme;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaInterpol;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaNotif;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaNumResDir;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlInforme;
        private System.Windows.Forms.Button ctlNotificar;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroNotif;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlRD;
        private System.Windows.Forms.GroupBox grupoCCM;
        private System.Windows.Forms.Label grupoCal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblApelacion;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtRepLegId;
        private System.Windows.Forms.TextBox txtRepLegal;
        private Torbeto.Sim.Interfaz.Comun.Texto txtVinculoFam;

        private int EstadoFichaInterpol;
        private List<Notificacion> colNotificacion = new List<Notificacion>();
        private List<DocumentoAdjunto> col_DocAdjunto = new List<DocumentoAdjunto>();
        private DocumentoOficial col_Informe;
        private List<ApelacionTramite> m_ApelTramListaDIN4 = new List<ApelacionTramite>();
        private DocumentoOficial m_DocumentoResolucion;
        private Extranjero m_extranjero;
        /// <summary>
        /// Server date without the time, read once when the form is built. Because the remote call
        /// runs in a field initializer, a service failure stops the form from being created.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual().Date;
        private Notificacion m_notificacion;
        /// <summary>
        /// Entity chosen in cmdEntidad_Click. cmdFichaEntidad_Click needs it to be set.
        /// </summary>
        private Organizacion m_organizacion;
        private string m_tipoCalidad;
        /// <summary>
        /// Procedure type given to the UserTramite that Load builds when a case number is supplied.
        /// </summary>
        private int m_tipoTramite = (int)TipoTramiteIMN.PER_TEM_PER_VEN;
        private Agregado representante;
        private List<Persona> v_listaPersona2 = new List<Persona>();
        private TramiteInm v_tramite;
        /// <summary>
        /// Case number from the second constructor. When the form is opened without one it stays
        /// null, and Load then opens the search.
        /// </summary>
        private string numTramite;

        public FrmPermTempPermVen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a case number, Load swaps in a UserTramite bound to that case instead of asking the
        /// user to search (as FrmPermisoTemporalPermanencia does).
        /// </summary>
        public FrmPermTempPermVen(string numeroTramite)
        {
            this.numTramite = numeroTramite;
            InitializeComponent();
        }

        private void FrmCambioCalidadMigratoria_Load(object sender, EventArgs e)
        {
            // MostrarGarante is turned on before either path below loads a procedure.
            userEtapas1.MostrarGarante = true;
            if (numTramite == null)
            {
                // Calls the user control's search handler directly, which opens the search as if
                // its button had been clicked.
                userTramite1.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                // The UserTramite placed by the designer is removed and replaced by one built for
                // the case number and this screen's procedure type.
                this.tabPage1.Controls.Remove(this.userTramite1);
                this.userTramite1 = new UserTramite(numTramite, (TipoTramiteIMN)m_tipoTramite);
                // The new control has none of the designer's event wiring, so each event this form
                // handles is hooked again here. Leaving out a line would leave that event
                // unhandled.
                this.userTramite1.Load += new EventHandler(userTramite1_Load);
                this.userTramite1.EtapasAprobar += new UserTramite.CargaEtapasAprobar(userTramite1_EtapasAprobar);
                this.userTramite1.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(userTramite1_EtapasRegistrar);
                this.userTramite1.LimpiarControles += new UserTramite.LimpiarControlesDelegate(userTramite1_LimpiarControles);
                this.userTramite1.TramiteCargado += new UserTramite.TramiteInmDelegate(userTramite1_TramiteCargado);
                this.userTramite1.Location = new System.Drawing.Point(4, 5);
                this.tabPage1.Controls.Add(this.userTramite1);
            }
        }

        /// <summary>
        /// Links an organization to the current procedure. It looks up the migration status typed
        /// in ctlCodCalmigNueva, requires a loaded procedure and a status group, and then lets the
        /// user pick an entity.
        /// </summary>
        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            try
            {
                // The group of the looked-up status is written into grupoCal, and that label's
                // text then gates the entity search below.
                CalidadMigratoria calNueva = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(ctlCodCalmigNueva.Text);
                grupoCal.Text = calNueva.IdGrupoCal;
                if (this.tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (grupoCal.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar una Calidad Migratoria", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlCodCalmigNueva.Focus();
                    return;
                }
                // FrmEntidadBuscar is opened with "T". The choice is kept only when the dialog
                // returns OK with a non-null result.
                FrmEntidadBuscar f = new FrmEntidadBuscar("T");
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.OK && f.Resultado != null)
                {
                    m_organizacion = f.Resultado;
                    ctlCodEntidad.Text = f.Resultado.IdOrganizacion.ToString();
                    ctlEntidad.Text = f.Resultado.Nombre;
                    // Only the in-memory procedure object is changed here, and no service call is
                    // made.
                    tramiteInmActual.IdOrganizacion = m_organizacion.IdOrganizacion;
                    this.ctlTiempoVisa.Focus();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Opens the maintenance form for the entity last chosen in cmdEntidad_Click. Without one,
        /// an error message is shown instead.
        /// </summary>
        private void cmdFichaEntidad_Click(object sender, EventArgs e)
        {
            if (m_organizacion != null)
            {
                FrmEntidadMant f = new FrmEntidadMant(m_organizacion);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("No registra ninguna entidad, verifique", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
