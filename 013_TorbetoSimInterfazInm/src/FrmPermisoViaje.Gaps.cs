// Fields (and members) the screen's own code reads but no piece declared; types as the sibling
// screens sharing this code declare them.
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
        private int m_tipoTramite;
        private TramiteInm m_tramiteInm;

        public FrmPermisoViaje()
        {
            InitializeComponent();
        }
    }
}
