/*
 * Holds the state shared by the extraordinary-regularization screen and the handlers that load a
 * case, show its observation state and pick an organization for it. On Load, a null numTramite
 * opens the case search, and any other value rebuilds the case control for that number and rewires
 * its events. Once a case is loaded, the notification query decides which of the observed and
 * corrected radio buttons is checked, enabled and coloured. The group holding those buttons is
 * enabled only in stages 4 and 75. The organization chosen in cmdEntidad_Click is kept in
 * m_organizacion, shown in two text boxes and copied to tramiteInmActual, and
 * cmdFichaEntidad_Click opens it for viewing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Entidad = Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Fields and methods the extraordinary-regularization screen's handlers share (procedure
    // type 113).
    public partial class FrmRegularizacionMigratoriaEx
    {
        private System.ComponentModel.IContainer components = null;
        private Torbeto.Sim.Interfaz.Inm.UserBeneficiario userBeneficiario1;

        /// <summary>
        /// Procedure type passed both to the rebuilt UserTramite and to the notification query, so
        /// both work on the same type.
        /// </summary>
        private Int32 m_tipoTramite = (int)TipoTramiteIMN.REG_MIGRA_EX; //Regularización Migratorio Extraordinario
        /// <summary>
        /// Read from the server when the form is constructed, since field initializers run then,
        /// and cut to midnight by .Date.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual().Date;
        private List<Entidad.DocumentoAdjunto> col_DocAdjunto = new List<Entidad.DocumentoAdjunto>();
        private List<Entidad.ApelacionTramite> m_ApelTramListaDIN4 = new List<Entidad.ApelacionTramite>();
        private List<Entidad.AlertaTramite> ListEnt = new List<Entidad.AlertaTramite>();
        private int m_Habilitacion_PTP = 1;

        private int EstadoFichaInterpol;
        private int Sw_alerta;
        /// <summary>
        /// Set to true by Tramites_Observados_Subsanados_Datos_Biometricos when neither radio
        /// button ends up checked; nothing in this file clears it.
        /// </summary>
        private bool bFlag;
        private DocumentoOficial col_Informe;
        private CambioCalMig m_CCM;
        private DocumentoOficial m_DocumentoResolucion;
        private EtapaTramiteInm m_etapaActual;
        private Notificacion m_notificacion;
        private Organizacion m_organizacion;
        private Persona m_persona;
        private string m_tipoCalidad;
        private Agregado representante;
        /// <summary>
        /// The case that the organization lookup writes to and that BloquarDatosObservados_3_Obs
        /// reads, so both handlers need it set first.
        /// </summary>
        private TramiteInm tramiteInmActual;
        private TramiteInm v_tramite;
        private VerificacionAntecedentesInm verificacionAntecedentesResult;
        // Set by the constructor (FrmRegularizacionMigratoriaEx.Ctor.cs); null opens the search.
        string numTramite = "";


        private void FrmCambioCalidadMigratoria_Load(object sender, EventArgs e)
        {
            userEtapas1.MostrarGarante = true;
            // The search button's handler is called directly, as if the user had clicked it.
            if (numTramite == null)
            {
                userTramite1.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                // The designer instance is removed and replaced by one built for numTramite. Its event
                // handlers are not carried over, so each one is attached again below. A handler
                // left out here would never fire for a case opened by number.
                this.tabPage1.Controls.Remove(this.userTramite1);
                this.userTramite1 = new UserTramite(numTramite, (TipoTramiteIMN)m_tipoTramite);
                this.userTramite1.EtapasAprobar += new UserTramite.CargaEtapasAprobar(userTramite1_EtapasAprobar);
                this.userTramite1.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(userTramite1_EtapasRegistrar);
                this.userTramite1.LimpiarControles +=new UserTramite.LimpiarControlesDelegate(userTramite1_LimpiarControles);
                this.userTramite1.TramiteCargado +=new UserTramite.TramiteInmDelegate(userTramite1_TramiteCargado);
                this.userTramite1.TramiteObservado += new UserTramite.TramiteInmObservado(UT_Observados);
                this.userTramite1.Location = new System.Drawing.Point(4, 5);
                this.tabPage1.Controls.Add(this.userTramite1);
                
            }

            // TramiteInm is null when no case was loaded, and then the observation group is left
            // as the designer set it.
            if (this.userTramite1.TramiteInm != null)
            {
                Tramites_Observados_Subsanados_Datos_Biometricos();
            }
        }

        public void Tramites_Observados_Subsanados_Datos_Biometricos()
        {
            // Dependency "100" hides the whole observation group; every other dependency queries
            // the notification state.
            if (this.userTramite1.TramiteInm.IdDependencia != "100")
            {
                string result = "";
                result = Globales.ServicioRemoto.ConsultarEnvioNotificacion3(m_tipoTramite, this.userTramite1.TramiteInm.NumeroTramite);

                this.groupBox1.Visible = true;

                #region SI VALOR ES VACIO, NO SE HA EMITIDO NOTIFICACION DE OBSERVACIONES
                // The three checks map the query result onto the two radio buttons. Empty allows
                // marking as observed, "0" shows observed and allows marking as corrected, and "1"
                // shows corrected with both buttons locked. Any other value leaves the buttons as
                // they were.
                if (string.IsNullOrEmpty(result))
                {
                    this.rbtObservado.Checked = false;
                    this.rbtObservado.Enabled = true;
                    this.rbtObservado.BackColor = Color.YellowGreen;

                    this.rbtSubsanado.Checked = false;
                    this.rbtSubsanado.Enabled = false;
                    this.rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                }
                #endregion
                #region SI VALOR ES IGUAL A CERO(0), SE HIZO SOLO OBSERVACIONES EN LA(S) ETAPA(S) DE REGISTRO Y/O APROBAR
                // This if is separate from the empty-string check, so an empty result is tested
                // again here but matches neither "0" nor "1".
                if (result == "0")
                {
                    this.rbtObservado.Checked = true;
                    this.rbtObservado.Enabled = false;
                    this.rbtObservado.BackColor = Color.Yellow;

                    this.rbtSubsanado.Checked = false;
                    this.rbtSubsanado.Enabled = true;
                    this.rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                }
                #endregion
                #region SI VALOR ES IGUAL A UNO(1), SE SUBSANO OBSERVACIONES EN LA(S) ETAPA(S) DE REGISTRO Y/O APROBAR
                else if (result == "1")
                {
                    this.rbtSubsanado.Checked = true;
                    this.rbtSubsanado.Enabled = false;
                    this.rbtSubsanado.BackColor = Color.YellowGreen;

                    this.rbtObservado.Checked = false;
                    this.rbtObservado.Enabled = false;
                    this.rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
                
                }
                #endregion

                // An empty result leaves both buttons unchecked, so bFlag is set. "0" and "1" each
                // check one button and leave bFlag unchanged.
                if (!this.rbtObservado.Checked && !this.rbtSubsanado.Checked)
                {
                    bFlag = true;
                }

                // m_etapaActual must already hold the current stage, or this line throws
                // NullReferenceException.
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
            else
            {
                this.groupBox1.Visible = false;
            }
        }

        public void BloquarDatosObservados(Int32 nIdEtapa)
        {
            // The group stays editable only in stages 4 and 75. 04 is the plain integer 4, because
            // C# has no octal literals.
            if (nIdEtapa == 04 || nIdEtapa == 75)
            {
                this.groupBox1.Enabled = true;
            }
            else
            {
                this.groupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Unlike BloquarDatosObservados, this reads the current stage itself from userEtapas1 and
        /// stores it in m_etapaActual, but only while the case is in state "P". Any other state
        /// disables the group without touching m_etapaActual. tramiteInmActual must not be null.
        /// </summary>
        public void BloquarDatosObservados_3_Obs()
        {
            if (this.tramiteInmActual.EstadoActual == "P")
            {

                m_etapaActual = userEtapas1.EtapaActual(this.tramiteInmActual);

                if (m_etapaActual.IdEtapa == 04 || m_etapaActual.IdEtapa == 75)
                {
                    this.groupBox1.Enabled = true;
                }
                else
                {
                    this.groupBox1.Enabled = false;
                }
            }
            else
            {
                this.groupBox1.Enabled = false;
            }
        }

        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            try
            {
                // The quality code is looked up before the case check. A failing lookup, or a null
                // result whose IdGrupoCal is read on the next line, ends in the catch block and
                // SimException.LanzarError.
                String v_cadena = ctlCodCalmigNueva.Text;
                CalidadMigratoria calNueva = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(v_cadena);
                grupoCal.Text = calNueva.IdGrupoCal;
                if (this.tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // An empty group code from the looked-up quality stops here and puts focus back on
                // the code box.
                if (grupoCal.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar una Calidad Migratoria", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlCodCalmigNueva.Focus();
                    return;
                }

                // Modal search. The organization is taken only when the dialog returns OK with a
                // non-null Resultado; otherwise the previous selection stays.
                FrmEntidadBuscar f = new FrmEntidadBuscar("T");
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.OK)
                {
                    if (f.Resultado != null)
                    {
                        m_organizacion = f.Resultado;
                        ctlCodEntidad.Text = f.Resultado.IdOrganizacion.ToString();
                        ctlEntidad.Text = f.Resultado.Nombre;
                        // Only the in-memory case object changes here; this handler makes no
                        // service call to save it.
                        tramiteInmActual.IdOrganizacion = m_organizacion.IdOrganizacion;
                        this.ctlTiempoVisa.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdFichaEntidad_Click(object sender, EventArgs e)
        {
            // Needs an organization chosen earlier through cmdEntidad_Click.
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
