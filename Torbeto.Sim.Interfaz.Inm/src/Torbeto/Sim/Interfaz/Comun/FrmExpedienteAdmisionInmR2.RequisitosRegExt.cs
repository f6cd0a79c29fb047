/*
 * Registers a procedure's presented requirements as a review record: it reads the procedure and
 * person remotely, inserts a header, then inserts one detail row per entry of lstRequisitosRegExt
 * linked by the returned id. A close button handler ends the form.
 */
namespace Torbeto.Sim.Interfaz.Comun
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using Torbeto.Sim.Entidad;

  public partial class FrmExpedienteAdmisionInmR2 : Form
  {

    private void RegistrarRequisitosRegExt(string _IdTramite)
    {
      // The procedure supplies NumeroTramite for both the header and the metadata call, and
      // m_persona supplies the header's nIdCalidad.
      TramiteInm _TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(_IdTramite, false);
      m_persona = Globales.ServicioRemoto.PersonaLeer(reg_uiPersona);

      ExpedienteRevisor _ExpedienteRevisor = new ExpedienteRevisor();
      _ExpedienteRevisor.sNumeroTramite = _TramiteInm.NumeroTramite;
      _ExpedienteRevisor.idDependencia = Globales.DependenciaConfigurada;
      _ExpedienteRevisor.nIdCalidad = m_persona.IdCalidad;
      _ExpedienteRevisor.SObservadoVent = "";
      _ExpedienteRevisor.bDerivado = false;
      _ExpedienteRevisor.sCodigoArea = "";
      _ExpedienteRevisor.opcion = 1;
      _ExpedienteRevisor.dFecPublicacion = Globales.ServicioRemoto.FechaActual();
      _ExpedienteRevisor.sEstado = "R";
      _ExpedienteRevisor.SCodigoAutoGen = Globales.ServicioRemoto.GeneradorAlfanumerico();
      _ExpedienteRevisor.nNumeroFojas = 0;
      _ExpedienteRevisor.sCorreo = "";

      var idExp = 0;
      // The header must be inserted first, because idExp from this call becomes each detail's
      // nIdverifExp.
      Globales.ServicioRemoto.ExpedienteAgregarRevisor(_ExpedienteRevisor, out idExp);

      // The list is recreated on every call, so details from an earlier registration are not sent
      // again.
      m_listaDetalleReq = new List<ExpedienteRevisorDetalle>();
      var contadorDet = 0;
      // With a null list, the header is still saved but gets no details and no metadata call.
      if (lstRequisitosRegExt != null)
      {
        foreach (var Val in lstRequisitosRegExt)
        {
          // Contador is 1-based in list order, so three requirements get 1, 2 and 3.
          contadorDet += 1;
          ExpedienteRevisorDetalle _ExpedienteRevisorDetalle = new ExpedienteRevisorDetalle();
          _ExpedienteRevisorDetalle.nIdverifExp = idExp;
          _ExpedienteRevisorDetalle.bPresentado = true;
          _ExpedienteRevisorDetalle.FechaPresentado = Globales.ServicioRemoto.FechaActual();
          _ExpedienteRevisorDetalle.nIdRequisito = Val.nIdRequisito;
          _ExpedienteRevisorDetalle.sObservacion = "";
          _ExpedienteRevisorDetalle.NumeroDias = 0;
          _ExpedienteRevisorDetalle.NomRequisito = Val.sDescripcion;
          _ExpedienteRevisorDetalle.opcion = 1;
          _ExpedienteRevisorDetalle.bObligatorio = true;
          _ExpedienteRevisorDetalle.sTipoRequisito = "RG";
          _ExpedienteRevisorDetalle.Contador = contadorDet;

          m_listaDetalleReq.Add(_ExpedienteRevisorDetalle);
        }
        // All details go in one call, which still runs when the list is empty.
        Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_listaDetalleReq);

        // Only the first element's nIdCita is passed, so this step is skipped for an empty list.
        if (lstRequisitosRegExt.Count > 0)
          Globales.ServicioRemoto.RegistarRequisitosEnMetaDataYDetalleAdj(lstRequisitosRegExt[0].nIdCita, _TramiteInm.NumeroTramite);
      }

      // m_persona is cleared once the header no longer needs it.
      m_persona = null;
    }

    private void cmdCerrar_Click(object sender, EventArgs e)
    {
      this.Close();
    }

  }
}
