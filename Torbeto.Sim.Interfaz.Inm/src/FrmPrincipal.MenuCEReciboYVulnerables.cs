/*
 * Menu click handlers on the main MDI form that open the child screens for CE expedition requests,
 * receipt release, appeals, PTP, CUE requests, DNV observations, reverted procedures and
 * vulnerable-person requests. Most handlers get the screen from MultiDoc.MdiChildInstance with
 * this form as parent, cast it to the requested type, set a few properties and call Show. Any
 * property a handler sets is assigned before Show, so the screen opens with it. Only the CE
 * expedition handler checks a user permission first. The two appeal handlers build FrmApelacion
 * directly instead.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPrincipal : Form
    {

        #region Solicitudes de Expedición de CE 

        private void solicitudesDeExpediciónDeCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The screen opens only when VerificaPermisoUsuario returns true for the
            // "EDITAR_EXPEDICION_CE" permission.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXPEDICION_CE", true, true))
            {
                // The cast expects MdiChildInstance to return an object of the type it was given;
                // any other type would throw InvalidCastException here.
                FrmListaTramiteAgencia frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
                
                frm.WindowState = FormWindowState.Normal;
                // 118 is passed on unchanged to the listing as its procedure type id; it is set
                // before Show so the screen has it when it opens.
                frm.nIdTipoTramite = 118;
                frm.Show();
            }
        }

        #endregion

        #region Sub Observaciones + Reporte de Beneficiario_Tmp 

        private void Report_Obs_Sub_DB_StripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the CE expedition handler, nothing is checked here: any user who can click
            // the item gets the screen.
            FrmConsultaTramitesObservados frm = (FrmConsultaTramitesObservados)MultiDoc.MdiChildInstance(typeof(FrmConsultaTramitesObservados), this);
            frm.Show();
        }
        #endregion

        #region Liberación de recibo

        private void solicitarLiberacionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The four receipt-release handlers differ only in the form type they request; none
            // sets properties on the form.
            FrmLiberarReciboSolicitud frm = (FrmLiberarReciboSolicitud)MultiDoc.MdiChildInstance(typeof(FrmLiberarReciboSolicitud), this);
            frm.Show();
        }

        private void aprobarLiberacionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmLiberarReciboAprobacion frm = (FrmLiberarReciboAprobacion)MultiDoc.MdiChildInstance(typeof(FrmLiberarReciboAprobacion), this);
            frm.Show();
        }

        private void reporteDeLiberacionDeReciboToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report form is qualified with Inm.ReportesForm because it lives in that
            // namespace rather than in the one this file opens.
            Inm.ReportesForm.FrmReporteLiberarRecibo frm = (Inm.ReportesForm.FrmReporteLiberarRecibo)MultiDoc.MdiChildInstance(typeof(Inm.ReportesForm.FrmReporteLiberarRecibo), this);
            frm.Show();
        }
        private void liberarReciboToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmLiberarRecibo frm = (FrmLiberarRecibo)MultiDoc.MdiChildInstance(typeof(FrmLiberarRecibo), this);
            frm.Show();
        }

        #endregion

        private void permisoTemporalDePermanenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void recursoDeApelacionCPPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Created with new rather than through MdiChildInstance, so each click makes another
            // FrmApelacion; 113 goes to its constructor, and MdiParent and CenterScreen are set by
            // hand before Show.
            FrmApelacion f = new FrmApelacion(113);
            f.MdiParent = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Show();
        }

        private void impresiónDeNuevoCarnéPTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmImpresionPTP f = (FrmImpresionPTP)MultiDoc.MdiChildInstance(typeof(FrmImpresionPTP), this);
            f.Show();
        }

        private void moduloDeRevisiónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmRevisorTramiteVisa f = (FrmRevisorTramiteVisa)MultiDoc.MdiChildInstance(typeof(FrmRevisorTramiteVisa), this);           
            f.Show();
        }

        private void reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmListarTramiteSubsanadosAgenciaDigital f = (FrmListarTramiteSubsanadosAgenciaDigital)MultiDoc.MdiChildInstance(typeof(FrmListarTramiteSubsanadosAgenciaDigital),this);
            f.Show();
        }

        private void solicitudesCUEAnálisisCUEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSolicitudesCUE f = (FrmSolicitudesCUE)MultiDoc.MdiChildInstance(typeof(FrmSolicitudesCUE),this);
            f.Show();
        }

        private void solicitudesCUEEvaluaciónCUEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSolicitudesCUE_Evaluacion f = (FrmSolicitudesCUE_Evaluacion)MultiDoc.MdiChildInstance(typeof(FrmSolicitudesCUE_Evaluacion), this);
            f.Show();
        }

        private void recursoDeApelacionPTP_RSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same steps as the CPP appeal handler above; only the constructor argument differs,
            // 126 instead of 113.
            FrmApelacion f = new FrmApelacion(126);
            f.MdiParent = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Show();
        }

        private void permisoTemporalDePermanenciaRS109toolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmListadoIniciaPTP frm = (FrmListadoIniciaPTP)MultiDoc.MdiChildInstance(typeof(FrmListadoIniciaPTP), this);
            // WindowState is reset to Normal before Show, as in the other PTP and
            // vulnerable-request handlers.
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }        

        private void recursoDeReconsideraciónToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FrmReconsideracionCppPtp frm = (FrmReconsideracionCppPtp)MultiDoc.MdiChildInstance(typeof(FrmReconsideracionCppPtp), this);
            frm.Show();
        }

        private void trámitessObservadosPorDNVToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            FrmListarTramiteObservadoDnv frm = (FrmListarTramiteObservadoDnv)MultiDoc.MdiChildInstance(typeof(FrmListarTramiteObservadoDnv), this);
            // The DNV listing and the DNV report below share FrmListarTramiteObservadoDnv; xTipo 0
            // selects this use, and bMostrar is set to false only here.
            frm.xTipo = 0;
            frm.bMostrar = false;
            frm.Show();
        }

        private void reporteDeObservacionesDNVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmListarTramiteObservadoDnv frm = (FrmListarTramiteObservadoDnv)MultiDoc.MdiChildInstance(typeof(FrmListarTramiteObservadoDnv), this);
            // xTipo 1 selects the report use of the same form; bMostrar is not assigned, so it
            // keeps the value the instance already holds.
            frm.xTipo = 1;
            frm.Show();
        }
  
        #region Vulnerables TrámiteService Online

        private void bandejaDeSolicitudesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The request tray and the report below follow the same pattern: fetch the V2 form,
            // reset WindowState, show it.
            FrmListarSolicitudVulnerableV2 frm = (FrmListarSolicitudVulnerableV2)MultiDoc.MdiChildInstance(typeof(FrmListarSolicitudVulnerableV2), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        private void reporteDeSolicitudesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Inm.ReportesForm.FrmReporteSolicitudVulnerableV2 frm = (Inm.ReportesForm.FrmReporteSolicitudVulnerableV2)MultiDoc.MdiChildInstance(typeof(Inm.ReportesForm.FrmReporteSolicitudVulnerableV2), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        #endregion

        private void reporteDeTrámitesREverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // WindowState is reset to Normal before Show, as in the neighbouring handlers.
            FrmListarTramiteRevertidos frm = (FrmListarTramiteRevertidos)MultiDoc.MdiChildInstance(typeof(FrmListarTramiteRevertidos), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        #region Vulnerados Segunda Fase

        private void crearSolicitudToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creating a request and signing the report are two separate screens, each fetched and
            // shown on its own.
            FrmCrearSolicitudVuln frm = (FrmCrearSolicitudVuln)MultiDoc.MdiChildInstance(typeof(FrmCrearSolicitudVuln), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        private void firmaDeInformeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The signing screen lists requests through FrmListarSolicitudVulnerableFirma, opened
            // in Normal state like the creation screen.
            FrmListarSolicitudVulnerableFirma frm = (FrmListarSolicitudVulnerableFirma)MultiDoc.MdiChildInstance(typeof(FrmListarSolicitudVulnerableFirma), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }
        #endregion
    }
}
