using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The person's sworn declaration of identities (CUE request type "17") on a case: one row per
    /// declared identity.
    /// </summary>
    public class FrmDecJurIdenCUE : FrmConsultaLista
    {
        public FrmDecJurIdenCUE(string numeroTramite, Guid uIdPersona)
        {
            this.Text = "Declaración Jurada de Identidades - Trámite " + numeroTramite;
            List<SolicitudCUE> identidades = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(new SolicitudCUE { sTipo = "17", sNumeroTramite = numeroTramite });
            Mostrar(identidades.FindAll(x => x.uIdPersona == uIdPersona), "sIdDocumento", "Tipo Doc.", "sNumDocumento", "Nº Documento", "sNombre", "Nombres",
                "sPrimerApellido", "Primer Apellido", "sSegundoApellido", "Segundo Apellido", "sIdPaisNacionalidad", "Nacionalidad");
        }
    }
}
