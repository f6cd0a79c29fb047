using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Constancia Prórroga de Residencia: the case is read by its number and its constancy
    /// (rptConstanciaHologramaPR) is printed with the beneficiary's data and the card's expiry.
    /// </summary>
    public class FrmConstanciaPR : FrmTramiteProceso
    {
        public FrmConstanciaPR()
        {
            this.Text = "Constancia Prórroga de Residencia";
            btnProcesar.Text = "&Imprimir Constancia";
        }

        public FrmConstanciaPR(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Constancia Prórroga de Residencia";
            btnProcesar.Text = "&Imprimir Constancia";
        }

        protected override bool Procesar(TramiteInm objTram)
        {
            DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
            Reportes.rptConstanciaHologramaPR Reporte = new Reportes.rptConstanciaHologramaPR();
            Persona objPersona = Globales.ServicioRemoto.PersonaLeer(objTram.IdPersona);
            Reporte.SetParameterValue("Benificiario", objPersona.Nombre + " " + objPersona.ApellidoPaterno + " " + objPersona.ApellidoMaterno);
            Reporte.SetParameterValue("Nacionalidad", Globales.PaisMaestro[objPersona.IdPaisNacionalidad].Nacionalidad);
            List<CarnetExtranjeria> lista = Globales.ServicioRemoto.CarnetExtranListarporPerso(objPersona.IdPersona);
            if (lista != null && lista.Count > 0)
            {
                Reporte.SetParameterValue("NroDocumento", lista[0].NumeroCarnet);
                // the qualities of indefinite residence (209, 216-225) print no expiry
                if (objPersona.IdCalidad == 209 || (objPersona.IdCalidad >= 216 && objPersona.IdCalidad <= 225))
                    Reporte.SetParameterValue("FechVenCE", "INDEFINIDO");
                else
                    Reporte.SetParameterValue("FechVenCE", Convert.ToDateTime(lista[0].FechaVencRes).Date);
            }
            Reporte.SetParameterValue("AnioPTA", objTram.NumeroTramite.Substring(2, 2) == "15" ? "2015" : "2014");
            Reporte.SetParameterValue("NumeroExpediente", objTram.NumeroTramite + " - PRÓRROGA DE RESIDENCIA");
            Reporte.SetParameterValue("FechaPublicacion", fechaActu.ToShortDateString());
            Reporte.SetParameterValue("UsuarioElaboracion", Globales.UsuarioActual.Nombre);
            ParametrosDevice Param = new ParametrosDevice();
            Param.MostrarDevice = true;
            Param.BotonExportar = true;
            Param.BotonImprimir = true;
            Impresion.Preliminar(Param, Reporte, this);
            Reporte.Close();
            return true;
        }
    }
}
