/*
 * Works out which of a person's three kinds of procedure (the types in nTipoSolVisa,
 * nTipoCambioCalMig and nTipoCambioClaseVisa) gives the form its new expiry date. TramPre2 fetches
 * an entry list of each kind from the remote service into three fields. It then picks the most
 * recent entry in state "A" and hands off to sol_v, ccm or ccv. Each of those reads that
 * procedure's record, stores its FechaVencimiento in dtFinaliza2 and sets the flags tramipasad and
 * tramipasadAprob. The three helpers index [0] of their list, so they rely on TramPre2 having
 * filled it and checked that it is not empty. The file also holds the form's Dispose override.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTramite : Form
    {
        #region METODOS PRIVADOS

        /// <summary>
        /// Compares FechaHora of the first entry of each list whose entry is in state "A": first
        /// all three, then each pair, then each list alone. The first strict winner's handler runs,
        /// and the method returns. Ties fall through: with all three in state "A" and equal
        /// FechaHora, no comparison is strictly greater, so the single-list check hands off to
        /// sol_v.
        /// </summary>
        private void TramPre2()
        {
            // With no person there is nothing to look up, so the lists and flags keep their
            // earlier values.
            if (this.m_persona == null)
                return;

            // Each call replaces one list field, which the handler for that kind later indexes at
            // [0].
            m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, nTipoSolVisa);
            m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, nTipoCambioCalMig);
            m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, nTipoCambioClaseVisa);

            if (this.m_persona != null)
            {
                //**** SOLICITUD VISA MAYOR A OTROS  *****
                if (m_listatramitePrevio.Count > 0 && this.m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && this.m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && this.m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    // If two entries share the latest FechaHora, no branch runs and the pair
                    // checks below decide.
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora && m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    { sol_v(); return; }
                    else if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    { ccm(); return; }
                    else if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    { ccv(); return; }
                }
                //**** SOLICITUD VISA MAYOR A UNO *****
                if (this.m_listatramitePrevio.Count > 0 && this.m_listatramitePrevio[0].EstadoActual == "A" && this.m_listatramitePrevio2.Count > 0 && this.m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    // Equal times match neither branch and fall through to the later checks.
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    { sol_v(); return; }
                    else if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    { ccm(); return; }
                }
                
                //**** SOLICITUD VISA MAYOR A DOS *****
                if (this.m_listatramitePrevio.Count > 0 && this.m_listatramitePrevio[0].EstadoActual == "A" && this.m_listatramitePrevio3.Count > 0 && this.m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    { sol_v(); return; }
                    else if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    { ccv(); return; }
                }
                //**** VALIDACION MAYOR DOS TRAMITE *****
                if (this.m_listatramitePrevio2.Count > 0 && this.m_listatramitePrevio2[0].EstadoActual == "A" && this.m_listatramitePrevio3.Count > 0 && this.m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    { ccm(); return; }
                    else if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    { ccv(); return; }
                }
                
                //**** VALIDACION SOLO EL TRAMITE SOLICITUD VISA ******
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A")
                { sol_v(); return; }
                //**** VALIDACION SOLO EL TRAMITE CAMBIO CALIDAD MIGRATORIA *****
                if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                { ccm(); return; }
                //**** VALIDACION SOLO EL TRAMITE CAMBIO CLASE DE VISA *****
                if (m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                { ccv(); return; }
                
                // Reached only when no list's first entry is "A", because each single-list check
                // above returns. Every list is then empty or starts with a non-"A" entry, so this
                // condition holds and tramipasadAprob is cleared.
                if ((this.m_listatramitePrevio.Count == 0 && this.m_listatramitePrevio2.Count == 0 && this.m_listatramitePrevio3.Count == 0) || (this.m_listatramitePrevio.Count > 0 && this.m_listatramitePrevio[0].EstadoActual != "A") || (this.m_listatramitePrevio2.Count > 0 && this.m_listatramitePrevio2[0].EstadoActual != "A") || ((this.m_listatramitePrevio3.Count > 0 && this.m_listatramitePrevio3[0].EstadoActual != "A")))
                { tramipasadAprob = false; }
            }
        }

        public void sol_v()
        {
            // If the first entry's IdTipoTramite differs from nTipoSolVisa, this method changes nothing.
            if (nTipoSolVisa == m_listatramitePrevio[0].IdTipoTramite)
            {
                // TramPre2 calls this only for an "A" entry, so on that path tramipasad ends
                // false.
                if (this.m_listatramitePrevio[0].EstadoActual == "P")
                    tramipasad = true;
                else
                    tramipasad = false;

                if (m_listatramitePrevio[0].EstadoActual == "A")
                {
                    // The entry's procedure number keys the visa record, whose expiry becomes
                    // dtFinaliza2.
                    this.m_solicitudvisa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);

                    if (m_solicitudvisa == null)
                    {
                        // With no record, the user is told, and dtFinaliza2 and tramipasadAprob
                        // are left unchanged.
                        System.Windows.Forms.MessageBox.Show("En el Trámite Aprobado, 'SOLICITUD DE VISA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    this.dtFinaliza2 = Convert.ToDateTime(m_solicitudvisa.FechaVencimiento);
                    tramipasadAprob = true;
                }
            }
        }

        public void ccm()
        {
            // Same rule as sol_v, applied to the second list and nTipoCambioCalMig.
            if (nTipoCambioCalMig == m_listatramitePrevio2[0].IdTipoTramite)
            {
                if (this.m_listatramitePrevio2[0].EstadoActual == "P")
                    tramipasad = true;
                else
                    tramipasad = false;

                // For a state other than "A" the field is not reread, so the check and the expiry
                // below use whatever record m_cambiocalmig already holds.
                if (m_listatramitePrevio2[0].EstadoActual == "A")
                    this.m_cambiocalmig = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, false);

                if (this.m_cambiocalmig == null)
                {
                    // Same outcome as in sol_v: a message, then no change to dtFinaliza2 or
                    // tramipasadAprob.
                    System.Windows.Forms.MessageBox.Show("En el Trámite Aprobado, 'CAMBIO CALIDAD MIGRATORIA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.dtFinaliza2 = Convert.ToDateTime(m_cambiocalmig.FechaVencimiento);
                tramipasadAprob = true;
            }
        }

        public void ccv()
        {
            // Same rule as sol_v, applied to the third list and nTipoCambioClaseVisa. The record
            // here is read whatever the entry's state is.
            if (nTipoCambioClaseVisa == m_listatramitePrevio3[0].IdTipoTramite)
            {
                if (this.m_listatramitePrevio3[0].EstadoActual == "P")
                    tramipasad = true;
                else
                    tramipasad = false;
                // The entry's procedure number keys the lookup; its result feeds the null check
                // and the expiry below.
                this.m_CambioClaseVisa = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, false);

                if (this.m_CambioClaseVisa == null)
                {
                    System.Windows.Forms.MessageBox.Show("En el Trámite Aprobado, 'CAMBIO CLASE DE VISA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona.", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // dtFinaliza2 is shared by all three handlers; whichever one last reaches this
                // point sets it.
                this.dtFinaliza2 = Convert.ToDateTime(m_CambioClaseVisa.FechaVencimiento);
                tramipasadAprob = true;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then always
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
