// Fields (and members) the screen's own code reads but no piece declared; types as the sibling
// screens sharing this code declare them.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmApelacion
    {
        private Dependencia dependencia_resolver;
        private DocumentoOficial documento_impugnar;
        private DocumentoOficial documento_resolucion;
        private EtapaTramiteInm etapa_actual;
        private int id_tipo_apelacion;
        private byte[] Imagen_Cedula_Fuera_Plazo;
        private byte[] Imagen_Cedula_Resolucion;
        private byte[] Imagen_Cedula_Subsanar;
        private byte[] Imagen_Informe;
        private byte[] Imagen_Resolucion;
        private CambioCalMig m_CCM2;
        private RecursoAdm recurso_reconsideracion;
        private string stipoTramiteDesc;
        private int tipoTramite;
        private Persona var_persona;
        private Tramite var_tramite;

        /// <summary>
        /// Opens the appeal screen for one procedure type (57, 58, 113, 126 from the menu). The
        /// type's sigla names the permissions the screen checks (APELA_&lt;sigla&gt;_...).
        /// </summary>
        public FrmApelacion(int tipoTramite)
        {
            InitializeComponent();
            this.tipoTramite = tipoTramite;
            if (Globales.TipoTramiteMaestro.ContainsKey(tipoTramite))
                stipoTramiteDesc = Globales.TipoTramiteMaestro[tipoTramite].Sigla;
        }
    }
}
