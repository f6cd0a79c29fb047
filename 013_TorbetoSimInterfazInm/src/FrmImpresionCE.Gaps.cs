// Fields (and members) the screen's own code reads but no piece declared; types as the sibling
// screens sharing this code declare them.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCE
    {
        private bool bEsFicha = true;
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        private string m_idTramite = "";
        private int nTramCCM = (int)TipoTramiteIMN.CAM_CALMIG;
        private int nTramDUPC = (int)TipoTramiteIMN.DUP_CE;
        private int nTramEDC = (int)TipoTramiteIMN.EXPEDICION_CE;
        private int nTramIRCE = (int)TipoTramiteIMN.INS_RCE;
        private int nTramMODACT = (int)TipoTramiteIMN.MODDAT_CONDOC_RCE;
        private int nTramRENOVCE = (int)TipoTramiteIMN.RENOV_CE;

        public FrmImpresionCE()
        {
            InitializeComponent();
        }
    }
}
