/*
 * Shows a small fixed dialog with two buttons that print a proof of appointment for the procedure
 * number given to the constructor. Both buttons call GenerarConstancia with a different kind code,
 * which asks the remote service for one appointment record. A found record is copied into a single
 * report row and opened in a print preview. If no record comes back, an information message is
 * shown instead.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using System.Collections.Generic;

namespace Torbeto.Sim.Interfaz.Inm
{
    public class FrmOpcionesCitas : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnDatosBiometricos;
        private Button btnRecojoDocumentos;
        /// <summary>
        /// Set only by the second constructor; the parameterless one leaves it null, and it is
        /// passed to the service unchanged.
        /// </summary>
        private string sNumeroTramite;
        private Boolean bPaso = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnDatosBiometricos = new Button();
            this.btnRecojoDocumentos = new Button();
            this.SuspendLayout();
            // 
            // btnDatosBiometricos
            // 
            this.btnDatosBiometricos.Location = new System.Drawing.Point(12, 10);
            this.btnDatosBiometricos.Name = "btnDatosBiometricos";
            this.btnDatosBiometricos.Size = new System.Drawing.Size(100, 56);
            this.btnDatosBiometricos.TabIndex = 0;
            this.btnDatosBiometricos.Text = "Datos Biometricos";
            this.btnDatosBiometricos.UseVisualStyleBackColor = true;
            this.btnDatosBiometricos.Click += new EventHandler(this.btnDatosBiometricos_Click);
            // 
            // btnRecojoDocumentos
            // 
            this.btnRecojoDocumentos.Location = new System.Drawing.Point(118, 10);
            this.btnRecojoDocumentos.Name = "btnRecojoDocumentos";
            this.btnRecojoDocumentos.Size = new System.Drawing.Size(100, 56);
            this.btnRecojoDocumentos.TabIndex = 1;
            this.btnRecojoDocumentos.Text = "Recojo de Documentos";
            this.btnRecojoDocumentos.UseVisualStyleBackColor = true;
            this.btnRecojoDocumentos.Click += new EventHandler(this.btnRecojoDocumentos_Click);
            // 
            // FrmOpcionesCitas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(227, 74);
            this.Controls.Add(this.btnRecojoDocumentos);
            this.Controls.Add(this.btnDatosBiometricos);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcionesCitas";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Constancias";
            this.ResumeLayout(false);
        }

        public FrmOpcionesCitas()
        {
            InitializeComponent();
        }

        public FrmOpcionesCitas(string sNumeroTramite)
        {
            InitializeComponent();
            this.sNumeroTramite = sNumeroTramite;
        }

        private void btnDatosBiometricos_Click(object sender, EventArgs e)
        {
            GenerarConstancia(1); 
        }

        /// <summary>
        /// tipo is 1 from the biometric button and 2 from the document pickup button; a null result
        /// means the procedure has no appointment of that kind.
        /// </summary>
        private void GenerarConstancia(Int32 tipo)
        {
            var ent = Globales.ServicioRemoto.ObtenerCitaBiometricaRecojoDocumento(sNumeroTramite, tipo);
            if (ent != null)
            {
                var entRpt = new DatosCitaBiometricoRpt();
                var data = new List<DatosCitaBiometricoRpt>();
                rptDatosCitaBiometrico reporte = new rptDatosCitaBiometrico();

                entRpt.sNumeroTramite = sNumeroTramite;
                // Parts are joined with single spaces, so an empty part leaves a doubled space.
                entRpt.sNombres = ent.sNomBeneficiario + " " + ent.sPriApeBeneficiario + " " + ent.sSegApeBeneficiario;
                entRpt.sFechaNacimiento = ent.dFecNacBeneficiario.Date.ToString("dd/MM/yyyy");
                entRpt.sTipoDocumento = ent.sIdDocBeneficiario;
                entRpt.sNumero = ent.sNumDocBeneficiario;
                entRpt.sDescripcionTramite = ent.sTipoGrupo;
                entRpt.sDependencia = ent.sDependencia;
                entRpt.sFechaHorarioCita = ent.sDesHorario;
                entRpt.sFechaCita = ent.dFechaCita.Date.ToString("dd/MM/yyyy");
                // The report is bound to a one-element list, so it prints exactly one row.
                data.Add(entRpt);
                reporte.SetDataSource(data);
                // The preview offers printing but not exporting, and is owned by this form.
                Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false, BotonImprimir = true, BotonExportar = false }, reporte, this);
            }
            else
            {
                MessageBox.Show("El trámite no registro cita.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnRecojoDocumentos_Click(object sender, EventArgs e)
        {
            GenerarConstancia(2);
        }

    }
}
