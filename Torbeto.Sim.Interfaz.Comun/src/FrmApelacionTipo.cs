/*
 * A dialog offering two mutually exclusive radio-button outcomes that reports the user's choice
 * through ValorRetorno and DialogResult. ValorRetorno ends up holding either the Name of the
 * checked radio button or "SIN_SELECCION". The three-argument constructor preselects an option by
 * comparing estado against two master parameter codes.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmApelacionTipo : Form
    {
        public string ValorRetorno = "";
        public string ValorCambioTexto = "";
        public int xIdRecursoAdm;
        public int xid_tipo_apelacion;

        /// <summary>
        /// This overload ignores estado, leaves both ids at 0 and preselects nothing.
        /// </summary>
        public FrmApelacionTipo(int estado)
        {
            InitializeComponent();           
        }
        public FrmApelacionTipo(int IdRecursoAdm, int id_tipo_apelacion, int estado)
        {
            InitializeComponent();
            this.xIdRecursoAdm = IdRecursoAdm;
            this.xid_tipo_apelacion = id_tipo_apelacion;
            // int.Parse throws if the parameter value is not numeric. If estado matches neither
            // code, both buttons stay unchecked and Aceptar will ask for a selection.
            this.rdb_Fundado_Aprobacion.Checked = estado == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_APRO"]);
            this.rdb_fundado_Pronunciamiento.Checked = estado == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_PRON"]);
        }

        private void CmdGrabar_Click(object sender, EventArgs e)
        {
            if (this.rdb_Fundado_Aprobacion.Checked == true ||
                this.rdb_fundado_Pronunciamiento.Checked == true)             
            {
                if (this.rdb_Fundado_Aprobacion.Checked == true)
                {
                    ValorRetorno = rdb_Fundado_Aprobacion.Name;
                }
                else if (this.rdb_fundado_Pronunciamiento.Checked == true)
                {
                    ValorRetorno = rdb_fundado_Pronunciamiento.Name;
                }
                else
                {
                    ValorRetorno = "SIN_SELECCION";
                }
                // Setting DialogResult to OK is what tells a ShowDialog caller that the choice was
                // confirmed.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else 
                MessageBox.Show("Seleccionar una Opción.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        /// <summary>
        /// The designer gives cmdCerrar DialogResult.Cancel, so a modal dialog still closes with
        /// Cancel after this handler clears both options.
        /// </summary>
        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.rdb_Fundado_Aprobacion.Checked = false;
            this.rdb_fundado_Pronunciamiento.Checked = false;
            ValorRetorno = "SIN_SELECCION";
        }
    }
}
