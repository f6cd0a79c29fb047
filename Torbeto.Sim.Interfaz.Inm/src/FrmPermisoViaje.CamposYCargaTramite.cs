// Fields and members the screen's handlers share.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPermisoViaje
    {
        private Agregado m_Agregado;
        private EtapaTramiteInm m_etapaActual;
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        private List<Pagos> m_listaPagos;
        private bool m_multa;
        private Persona m_persona;
        private string m_tipoCalidad;
        private int m_tipoTramite = (int)TipoTramiteIMN.PERVIAJE;
        private TramiteInm m_tramiteInm;

        public FrmPermisoViaje()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The number typed in ctlExpediente loads the procedure; when it cannot be loaded the box
        /// keeps the focus.
        /// </summary>
        private void ctlExpediente_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ctlExpediente.Text.Trim() != "" && !CargarTramite(ctlExpediente.Text))
                e.Cancel = true;
        }
        /// <summary>
        /// Only the operator the procedure is assigned to may work on it, and it needs a person.
        /// </summary>
        private bool ValidarTramite()
        {
            if (m_tramiteInm.IdUsrActual != Globales.UsuarioActual.IdOperador)
            {
                System.Windows.Forms.MessageBox.Show("El trámite actual se encuentra asignado a otro Operador", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            if (m_persona == null)
            {
                System.Windows.Forms.MessageBox.Show("El trámite no tiene persona asociada, por favor asociar una persona", "Atención;", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
    }
}
