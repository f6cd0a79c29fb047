// The card data of the bulk printing screen FrmImpresionCPTPMasivo, which calls GetCPTPInfo but
// holds no copy of it: its procedure, person, date and birth-date entry are handed to a fresh
// FrmImpresionCPTP, whose GetCPTPInfo builds the card, and the state it leaves is handed back.
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCPTP
    {
        /// <summary>
        /// GetCPTPInfo(sNroTram) run on the caller's state: tramite, tramiteDuplicado and persona
        /// go in and come back as GetCPTPInfo leaves them; the birth date typed in dia/mes/anio is
        /// used when chkFecNac is checked.
        /// </summary>
        internal static CarnetPTPRpt LeerCPTPInfo(string sNroTram, ref TramiteInm tramite, ref TramiteInm tramiteDuplicado,
            ref Persona persona, DateTime fechaActual, CheckBox chkFecNac, TextBox dia, TextBox mes, TextBox anio)
        {
            using (FrmImpresionCPTP frm = new FrmImpresionCPTP())
            {
                frm.m_tramite = tramite;
                frm.m_tramiteDuplicado = tramiteDuplicado;
                frm.m_persona = persona;
                frm.m_fechaActual = fechaActual;
                frm.chkFecNac.Checked = chkFecNac.Checked;
                frm.ctlFechaNacD.Text = dia.Text;
                frm.ctlFecNacM.Text = mes.Text;
                frm.ctlFecNacA.Text = anio.Text;

                CarnetPTPRpt carnetPTPRpt = frm.GetCPTPInfo(sNroTram);

                tramite = frm.m_tramite;
                tramiteDuplicado = frm.m_tramiteDuplicado;
                persona = frm.m_persona;
                return carnetPTPRpt;
            }
        }
    }
}
