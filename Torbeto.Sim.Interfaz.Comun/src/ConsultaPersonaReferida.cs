/*
 * Runs a referred-person check for an entry or exit movement by registering the request with the
 * remote service, reading a parameter that says whether validation is enabled, and, only if it is
 * "S", calling the remote check and saving its outcome. All state is held in static fields, so a
 * second call overwrites the first call's request and identity. Consultar must run first, because
 * ProcesaPR, procesarRespuesta and ShowDialog read the m_Consulta and identityPersona values it
 * sets. TerminarConsulta and respuestaError clear that state and abort any stored threads.
 */
namespace Torbeto.Sim.Interfaz.Comun
{
  using System;
  using System.Threading;
  using System.Windows.Forms;
  using System.Runtime.Remoting.Channels;

  public class ConsultaPersonaReferida
  {
    /// <summary>
    /// The current request, which several methods update in place; it is set in Consultar and set
    /// to null by both reset methods.
    /// </summary>
    internal static Torbeto.Sim.Entidad.PersonaReferida m_Consulta = null;
    private static Thread hPR;
    private static Thread hPRCONS;
    private static Torbeto.Sim.Entidad.TIPORESPUESTAPR m_ConsultaPRCons;
    private static int identityPersona = 0;
    private static int tInicio = 0;
    private static IWin32Window parnet;
    private static bool nextPaso;
    private static string tipoMovimiento;
    internal static Exception exceptionError;

    /// <summary>
    /// Returns ERRORCONSULTA when a remote call throws, after showing the message, and also when
    /// the parameter is not "S", because resultadoPR keeps its initial value. ID is assigned as
    /// soon as the insert succeeds, even if later steps fail.
    /// </summary>
    public static Torbeto.Sim.Entidad.TIPORESPUESTAPR Consultar(Torbeto.Sim.Entidad.PersonaReferida  ConsultaPR, string tipoMovimiento, ref int ID)
    {
      Torbeto.Sim.Entidad.TIPORESPUESTAPR resultadoPR = Torbeto.Sim.Entidad.TIPORESPUESTAPR.ERRORCONSULTA;
      try
      {
        ConsultaPersonaReferida.tipoMovimiento = tipoMovimiento;
        m_Consulta = ConsultaPR;
        // This identity is later passed to ActualizarDatosConsultaPR so the same stored record is
        // updated.
        ConsultaPersonaReferida.identityPersona = Globales.ServicioRemoto.InsertarDatosConsultaPR(m_Consulta);
        ID = ConsultaPersonaReferida.identityPersona;
        string ParametroVal = "";
        // Only "E" selects VAL_PER_REF_ENTRADA; any other movement value reads VAL_PER_REF_SALIDA.
        ParametroVal=Globales.ServicioRemoto.ParametroPRLeer((tipoMovimiento == "E") ? "VAL_PER_REF_ENTRADA" : "VAL_PER_REF_SALIDA", Globales.DependenciaConfigurada.Trim());

        if (ParametroVal == "S")
        {
          resultadoPR = ConsultaPersonaReferida.ProcesaPR();
        }
        return resultadoPR;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return resultadoPR;
      }
    }

    /// <summary>
    /// Resets the shared state so a new query starts clean; any exception is shown in a message box
    /// instead of being thrown.
    /// </summary>
    internal static void TerminarConsulta()
    {
      try
      {
        nextPaso = false;
        m_Consulta = null;
        if (hPR != null) hPR.Abort();
        if (hPRCONS != null) hPRCONS.Abort();
        identityPersona = 0;
        tInicio = 0;

        hPR = null;
        hPRCONS = null;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// If normalising throws while nextPaso is false, it resets via respuestaError and returns
    /// without setting RespuestaConsulta. Otherwise the message is appended to Error and the result
    /// becomes ERRORCONSULTA. Without an exception, RESPUESTAPENDIENTE is stored.
    /// </summary>
    private static void consultaPersona()
    {
      Torbeto.Sim.Entidad.TIPORESPUESTAPR resultadoPR = Torbeto.Sim.Entidad.TIPORESPUESTAPR.RESPUESTAPENDIENTE;
      string inconsistenciaPR = "";
      try
      {
        //Eliminar dobles espacios en blanco dejando uno solo
        //Cambia caracteres especiales por el que se envía a la PR
        m_Consulta.Paterno = Funciones.eliminarEspaciosDejarUno(Funciones.cambiarLetraEquivalente((m_Consulta.Paterno.Trim()))); 
        m_Consulta.Materno = Funciones.eliminarEspaciosDejarUno(Funciones.cambiarLetraEquivalente((m_Consulta.Materno.Trim()))); 
        m_Consulta.Nombre = Funciones.eliminarEspaciosDejarUno(Funciones.cambiarLetraEquivalente((m_Consulta.Nombre.Trim())));
      }
      catch (Exception ex)
      {
        if (nextPaso == false)
        {
          respuestaError();
          return;
        }

        MessageBox.Show(ex.Message);
        inconsistenciaPR = inconsistenciaPR + " Exception-->" + ex.Message;
      }

      if (inconsistenciaPR != "")
      {
        resultadoPR = Torbeto.Sim.Entidad.TIPORESPUESTAPR.ERRORCONSULTA;
        m_Consulta.Error = m_Consulta.Error + " Pers:" + inconsistenciaPR;
      }

      m_Consulta.RespuestaConsulta = resultadoPR;
    }
    /// <summary>
    /// On both the success and the exception path, procesarRespuesta writes the request back and
    /// supplies the return value.
    /// </summary>
    private static Torbeto.Sim.Entidad.TIPORESPUESTAPR ProcesaPR()
    {
      Torbeto.Sim.Entidad.TIPORESPUESTAPR resultadoPR = Torbeto.Sim.Entidad.TIPORESPUESTAPR.RESPUESTAPENDIENTE;
      Torbeto.Sim.Entidad.TIPORESPUESTAPR resultado;

      string trans;
      string erroTran;
      int _iRetorno;
      try
      {
        trans = null;
        erroTran = null;

        _iRetorno = Globales.ServicioRemoto.PersonaReferida(m_Consulta.Paterno,
                        m_Consulta.Materno,
                        m_Consulta.Nombre,
                        m_Consulta.FechaNacimiento.ToShortDateString(),
                        m_Consulta.Sexo,
                        m_Consulta.TipDoc,                    
                        m_Consulta.NroDoc,
                        Globales.UsuarioActual.Login,
                        System.Environment.MachineName,
                        1,   // validar la persona referida
                        Globales.DependenciaConfigurada,
                        m_Consulta.Nacion,
                        tipoMovimiento,
                        ref trans, ref erroTran);

        // The service's integer is cast directly, so it must match the numeric values of
        // TIPORESPUESTAPR.
        resultadoPR = (Torbeto.Sim.Entidad.TIPORESPUESTAPR)(_iRetorno);
        m_ConsultaPRCons = resultadoPR;                 
        m_Consulta.RespuestaPR = resultadoPR;
        m_Consulta.RespuestaConsulta = resultadoPR;
        m_Consulta.Trans = trans;
        m_Consulta.Error = erroTran;
        resultado = ConsultaPersonaReferida.procesarRespuesta();
      }
      catch (Exception ex)
      {
        resultadoPR = Torbeto.Sim.Entidad.TIPORESPUESTAPR.ERRORCONSULTA;
        m_ConsultaPRCons = resultadoPR;
        m_Consulta.Error = m_Consulta.Error + " PR: Exception-->" + ex.Message;
        m_Consulta.RespuestaConsulta = resultadoPR;
        resultado = procesarRespuesta();
      }

      return resultado;
    }
    /// <summary>
    /// Ignores all of its parameters and returns the response stored on the current request.
    /// </summary>
    internal static Torbeto.Sim.Entidad.TIPORESPUESTAPR ShowDialog(IWin32Window owner, ref string nroTransaccion, ref Exception ex)
    {
      return m_Consulta.RespuestaConsulta;
    }

    /// <summary>
    /// Persists the current request under the identity from Consultar, then returns its
    /// RespuestaConsulta.
    /// </summary>
    internal static Torbeto.Sim.Entidad.TIPORESPUESTAPR procesarRespuesta()
    {
      Globales.ServicioRemoto.ActualizarDatosConsultaPR(ConsultaPersonaReferida.identityPersona, m_Consulta);
      return m_Consulta.RespuestaConsulta;
    }

    /// <summary>
    /// Works like TerminarConsulta but also sets m_ConsultaPRCons to ERRORCONSULTA, leaves nextPaso
    /// unchanged and lets exceptions propagate.
    /// </summary>
    private static void respuestaError()
    {
      m_Consulta = null;
      if (hPR != null) hPR.Abort();
      if (hPRCONS != null) hPRCONS.Abort();
      m_ConsultaPRCons = Torbeto.Sim.Entidad.TIPORESPUESTAPR.ERRORCONSULTA;
      identityPersona = 0;
      tInicio = 0;
      hPR = null;
      hPRCONS = null;
    }

  }
}
