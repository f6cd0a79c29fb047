/*
 * Runs pre-checks for an immigration procedure (tramite) held in m_tramiteInm and forwards it to
 * the SIGE web service. The migratory-movement helpers read index 0 of a movement list and warn
 * when its type is not an entry. The validar* methods each query Globales.ServicioRemoto for
 * records that match the beneficiary and open an alert form on a match. The counters DenegTram,
 * DenegPers and DenegExtr keep those checks from repeating, and the Persona in beneficiario2 is
 * loaded once and shared between them. The three derivation methods act only when the SIGETRAMITE
 * parameter is "1", send one derivarDocumento request and pass the returned count to
 * TramiteActualizaNroSige.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun.wssige;
using Newtonsoft.Json.Linq;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        /// <summary>
        /// Returns true on every path, so a caller can never be blocked by it. The warning for an
        /// "S" at index 0 only informs the operator, and an empty list passes silently.
        /// </summary>
        private bool ValidaMovMigIngreso(List<MovMigra> lstMovMig)
        {

            if (lstMovMig.Count == 0)
                return true;

            // Only index 0 is checked, and it is treated as the latest movement, as the warning
            // text says.
            if (lstMovMig[0].Tipo == "S") {
                MessageBox.Show("El último movimiento migratorio de la persona fue de salida. Regularizar en C.M.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true; // no necesario que regularice actualmente mediante SOLICITUD DE TRAMITE deja abierto evento de ingreso y no puede realizar una SOLICITUD TRAMITE CON RETORNO.
            }
            return true;
        }

        /// <summary>
        /// Gives the control date of the latest movement when it is an entry ("E"), and null
        /// otherwise. An empty list returns null with no message. Any type other than "E", not only
        /// "S", shows the salida warning and also returns null, so callers must handle null in both
        /// cases.
        /// </summary>
        private DateTime? FechaIngreso(List<MovMigra> lstMovMig)
        {
            DateTime? result = null;
            
            if (lstMovMig.Count == 0)
                return result;

            if (lstMovMig[0].Tipo == "E") {
                // FechaControl goes through Convert.ToDateTime, so a value it can't convert throws
                // here, and nothing in this method catches it.
                result = Convert.ToDateTime(lstMovMig[0].FechaControl);
            } else {
                MessageBox.Show("El último movimiento migratorio de la persona fue de salida. Regularizar en C.M.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            return result;
        }

        // Retorna la FECHA DE INICIO DE PERIODO RESIDENTE..
        private DateTime FechaInicioResidente()
        {
            // Starts from the server's current date, so a person with no carnets gets today as the
            // result.
            DateTime fPtp = Globales.ServicioRemoto.FechaActual();
            
            List<CarnetExtranjeria> lstCe = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramiteInm.IdPersona);

            if (lstCe.Count > 0) {
                
                foreach (CarnetExtranjeria ce in lstCe)
                {
                    // The comparison uses the running fPtp, not the server date. After a match,
                    // fPtp holds that carnet's FechaEmision, and later carnets must have been
                    // inscribed before it. Example, with today as day 100: carnet A (inscribed day
                    // 40, issued day 45) sets fPtp to 45; carnet B (inscribed day 50) is then
                    // skipped; carnet C (inscribed day 30, issued day 35) moves fPtp to 35. The
                    // result therefore depends on list order.
                    if (ce.FechaInscripcion < fPtp)
                    {
                        string ser = ce.NumeroCarnet;
                        fPtp = ce.FechaEmision;
                    }
                }
            }
            
            return fPtp;
        }

        private void validarNombresViajeroTramite()
        {
            // DenegTram gates this check. It is raised only when the person has at least one
            // tramite, so a person with none is looked up again on every call.
            if (DenegTram == 0)
            {
                // Only tramite types 55, 56, 57, 58 and 62 are checked.
                if (m_tramiteInm.IdTipoTramite == 55 || m_tramiteInm.IdTipoTramite == 56 || m_tramiteInm.IdTipoTramite == 57 || m_tramiteInm.IdTipoTramite == 58 || m_tramiteInm.IdTipoTramite == 62)
                {
                    // Loads the beneficiary into the shared field beneficiario2.
                    // validarSalidaExpulsados and validarExtranjeroRestriccion reuse it instead of
                    // reading it again.
                    beneficiario2 = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                    m_personatramiteDenegados = Globales.ServicioRemoto.TramiteInmListarPorPersona(beneficiario2.IdPersona);

                    //validar si ya tiene una solicitud DENEGADA siguiendo este flujo 
                    if (m_personatramiteDenegados != null && m_personatramiteDenegados.Count > 0)
                    {
                        foreach (TramiteInm tr in m_personatramiteDenegados)
                        {
                            // The first tramite in state "D" or "S" opens one modal alert showing
                            // the full list; the break keeps it from opening once per match.
                            if (tr.EstadoActual == "D" || tr.EstadoActual == "S")
                            {
                                FrmPersonAlerta frm = new FrmPersonAlerta(m_personatramiteDenegados, beneficiario2);
                                frm.ShowDialog();
                                break;
                            }
                        }
                        DenegTram = DenegTram + 1;
                    }
                }
            }
        }

        private void validarSalidaExpulsados()
        {
            if (DenegPers == 0)
            {
                // Same type list as validarNombresViajeroTramite, plus 95 and 122.
                if (m_tramiteInm.IdTipoTramite == 55 || m_tramiteInm.IdTipoTramite == 56 || m_tramiteInm.IdTipoTramite == 57 || m_tramiteInm.IdTipoTramite == 58 || m_tramiteInm.IdTipoTramite == 62 || m_tramiteInm.IdTipoTramite == 95 || m_tramiteInm.IdTipoTramite == 122)
                {
                    if (beneficiario2 == null)
                        beneficiario2 = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);

                    // The DialogResult is discarded, so a match here only informs the operator and
                    // does not stop the flow. DenegPers is raised either way, so the check runs
                    // once.
                    validarNombresViajero(beneficiario2.ApellidoPaterno, beneficiario2.ApellidoMaterno, beneficiario2.Nombre, beneficiario2.FechaNacimiento);

                    DenegPers = DenegPers + 1;
                }
            }
        }

        // Coincidencia de nombres y fecha de nacimiento en listado de Personas No autorizadas por operativo o denuncia a ingreso al país.
        // Retorna si existe persona en lista de personas no autorizadas: OK / CANCEL o en caso de no hallar RETORNA: NONE
        private DialogResult validarNombresViajero(string Paterno, string Materno, string Nombres, DateTime FechaNacimiento)
        {
            // None is the default and means "no match", distinct from the OK or Cancel the form
            // can return. Before the query, each name passes through
            // Funciones.eliminarEspaciosDejarUno, and the birth date is reduced to its date part
            // so its time of day does not affect the match.
            DialogResult rpta = DialogResult.None;

            //Valida que la persona no se encuentre en Personas no Denunciadas o Personas no Autorizadas: Falsificaciones, Denuncia EXTERIOR, Denuncia en el ingreso al país 
            m_personaNoAuto = Globales.ServicioRemoto.validarNombresPersonaNoAutorizadaActivo(Funciones.eliminarEspaciosDejarUno(Paterno), Funciones.eliminarEspaciosDejarUno(Materno), Funciones.eliminarEspaciosDejarUno(Nombres), FechaNacimiento.Date, TipoSIMPersonaNoAutoriza.INM);
        
            if (m_personaNoAuto != null && m_personaNoAuto.Count > 0)
            {
                FrmPersonNoAutorizada frm = new FrmPersonNoAutorizada(m_personaNoAuto);
                // The form is shown modally with this control's Parent as owner, and its result
                // becomes the return value. m_personaNoAuto keeps the matches.
                rpta = frm.ShowDialog(this.Parent);     

                return rpta;
            }

            // With no match the field is cleared, so after a call m_personaNoAuto is non-null only
            // when matches were found.
            m_personaNoAuto = null;
            return rpta;
        }

        private void validarExtranjeroRestriccion()
        {
            // Unlike the other two gates, this one has no tramite-type filter, and DenegExtr is
            // raised after the first run whatever the result. The check therefore runs once for
            // any tramite.
            if (DenegExtr == 0)
            {
                if (beneficiario2 == null)
                    beneficiario2 = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);

                validarExtranjeroRestriccionAlerta(beneficiario2);
                DenegExtr = DenegExtr + 1;
            }
        }

        /// <summary>
        /// The parameter shadows the field of the same name, so this works on whatever Persona is
        /// passed. It matches on the processed names plus nationality, birth date (passed with its
        /// time part, unlike in validarNombresViajero) and sex. Results stay in m_ENT1, and a
        /// non-empty list opens a modal alert with no owner.
        /// </summary>
        private void validarExtranjeroRestriccionAlerta(Persona beneficiario2)
        {         
              m_ENT1 = Globales.ServicioRemoto.BuscarExtranjeroNoTramiteR2(Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoPaterno), Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoMaterno), Funciones.eliminarEspaciosDejarUno(beneficiario2.Nombre), beneficiario2.IdPaisNacionalidad, beneficiario2.FechaNacimiento, beneficiario2.Sexo);
         
                if (m_ENT1 != null && m_ENT1.Count > 0)
                {
                      FrmExtranjeRestricAlerta frm = new FrmExtranjeRestricAlerta(m_ENT1);
                      frm.ShowDialog();
                }
        }

        /// <summary>
        /// Forwards the tramite to SIGE with the "Trámite Recepcionado" note. Any exception,
        /// whether from parameter parsing, the lookups or the web call, is caught and only written
        /// to the console. Callers therefore get no sign of failure, and TramiteActualizaNroSige is
        /// skipped.
        /// </summary>
        private void DerivarSIGE1()
        {
            try
            {
                //ws de sige
                string SIGETRAMITE = Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE");
                //verifica si se manda a SIGE
                if (SIGETRAMITE == "1")
                {
                    // Each office parameter goes through Convert.ToInt32, so a non-numeric value
                    // throws into the catch below before anything is sent.
                    int id_oficinaOrigen = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    /* Estos se envian segun la maquina */
                    int idoficinaMesa = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
                    int idoficinaSecre = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                    int idoficinaDesti = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));

                    int valor0 = 1;
                    // The service takes arrays; one folio with value 1 and one route are sent.
                    int[] matrixfol = new int[valor0];
                    matrixfol[0] = 1;

                    int valor1 = 1;
                    string[] matrixruta = new string[valor1];

                    // The SIGE record is found by tramite number and current stage, so etapaActual
                    // must be set before this method is called.
                    m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(m_tramiteInm.NumeroTramite, etapaActual.IdEtapa);
                    // A route id of 0, or a stage in state "I", ends the method with nothing sent
                    // or stored.
                    if (m_tramiteSige.IdRutaSige == 0 || etapaActual.Estado == "I")
                    {
                        Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                        return;
                    } else {
                        // A non-empty id_ruta_mov1 overrides the route stored on the SIGE record.
                        // For example, with id_ruta_mov1 empty and IdRutaSige 4521, the request
                        // carries "4521".
                        if (id_ruta_mov1 != "" && id_ruta_mov1 != null) {
                            matrixruta[0] = id_ruta_mov1;
                        } else {
                            matrixruta[0] = Convert.ToString(m_tramiteSige.IdRutaSige);
                        }

                        Comun.wssige.wssige client = new Comun.wssige.wssige();
                        System.Console.WriteLine("Service creado---------- DerivarDocumento ------------------");

                        DateTime dt = Globales.ServicioRemoto.FechaActual();
                        string date = Convert.ToString(dt);

                        Comun.wssige.derivarDocumento entrada = new Comun.wssige.derivarDocumento();
                        entrada.id_accion = "1"; //ENVIAR ==> EVALUAR TRAMITE 
                        entrada.id_foliosruta = matrixfol;
                        // Origin and destination both take the DIREC_INMIGRA_SIGE office. Each
                        // ...Specified flag must be true, or the XML serializer omits the matching
                        // value field from the request.
                        entrada.id_oficinaorigen = idoficinaDesti;
                        entrada.id_oficinaorigenSpecified = true;
                        entrada.id_ofiicnadestino = idoficinaDesti;
                        entrada.id_ofiicnadestinoSpecified = true;
                        // The sending user comes from sloginsige on the SIGE record and must
                        // convert to an int.
                        entrada.id_usuarioorigen = Convert.ToInt32(m_tramiteSige.sloginsige);
                        entrada.id_usuarioorigenSpecified = true;
                        entrada.idRuta = matrixruta;
                        entrada.observaciones = "Trámite Recepcionado \r\n" + ctlObservacion.Text; 
                        entrada.TF = 0; //false en las 3 etapas iniciales
                        entrada.TFSpecified = true;

                        Comun.wssige.derivarDocumentoResponse response = client.derivarDocumento(entrada);

                        System.Console.WriteLine("[FECHA] " + date);
                        System.Console.WriteLine(" filas afectadas : " + response.@return);

                        // The service's return value is passed to TramiteActualizaNroSige together
                        // with "-1" for this tramite number.
                        int numFilasSIGE = response.@return;

                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, "-1", numFilasSIGE);
                    }

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception atrapada....{0}", ex);
            }

        }

   
        /// <summary>
        /// Follows the same flow and early exits as DerivarSIGE1. The only difference is that
        /// observaciones carries the operator's text with no prefix.
        /// </summary>
        private void DerivarSIGE2()
        {
            try
            {
                //ws de sige
                string SIGETRAMITE = Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE");
                //verifica si se manda a SIGE
                if (SIGETRAMITE == "1")
                {
                    int id_oficinaOrigen = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    /* Estos se envian segun la maquina */
                    int idoficinaMesa = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
                    int idoficinaSecre = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                    int idoficinaDesti = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));

                    int valor0 = 1;
                    int[] matrixfol = new int[valor0];
                    matrixfol[0] = 1;

                    int valor1 = 1;
                    string[] matrixruta = new string[valor1];

                    m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(m_tramiteInm.NumeroTramite, etapaActual.IdEtapa);
                    if (m_tramiteSige.IdRutaSige == 0 || etapaActual.Estado == "I")
                    {
                        Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                        return;
                    }
                    else
                    {
                        if (id_ruta_mov1 != "" && id_ruta_mov1 != null)
                        {
                            matrixruta[0] = id_ruta_mov1;
                        }
                        else
                        {
                            matrixruta[0] = Convert.ToString(m_tramiteSige.IdRutaSige);
                        }

                        Comun.wssige.wssige client = new Comun.wssige.wssige();
                        System.Console.WriteLine("Service creado---------- DerivarDocumento ------------------");

                        DateTime dt = Globales.ServicioRemoto.FechaActual();
                        string date = Convert.ToString(dt);

                        Comun.wssige.derivarDocumento entrada = new Comun.wssige.derivarDocumento();
                        entrada.id_accion = "1"; //ENVIAR ==> EVALUAR TRAMITE 
                        entrada.id_foliosruta = matrixfol;
                        entrada.id_oficinaorigen = idoficinaDesti;
                        entrada.id_oficinaorigenSpecified = true;
                        entrada.id_ofiicnadestino = idoficinaDesti;
                        entrada.id_ofiicnadestinoSpecified = true;
                        entrada.id_usuarioorigen = Convert.ToInt32(m_tramiteSige.sloginsige);
                        entrada.id_usuarioorigenSpecified = true;
                        entrada.idRuta = matrixruta;
                        entrada.observaciones = ctlObservacion.Text;
                        entrada.TF = 0; //false en las 3 etapas iniciales
                        entrada.TFSpecified = true;

                        Comun.wssige.derivarDocumentoResponse response = client.derivarDocumento(entrada);

                        System.Console.WriteLine("[FECHA] " + date);
                        System.Console.WriteLine(" filas afectadas : " + response.@return);

                        int numFilasSIGE = response.@return;

                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, "-1", numFilasSIGE);
                    }

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception atrapada....{0}", ex);
            }

        }

        /// <summary>
        /// Sends the closing derivation for a denied or withdrawn tramite. It differs from
        /// DerivarSIGE1 in three ways: the SIGE record is looked up with the text in ctlTramite,
        /// the sending user is the logged-in operator's IdOperador rather than sloginsige, and TF
        /// is 1. Errors are swallowed to the console in the same way.
        /// </summary>
        private void WS3DenegarDesestimarTramite()
        {
            try
            {
                //ws de sige
                string SIGETRAMITE = Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE");
                //verifica si se manda a SIGE
                if (SIGETRAMITE == "1")
                {
                    int id_oficinaOrigen = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    /* Estos se envian segun la maquina */
                    int idoficinaMesa = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
                    int idoficinaSecre = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                    int idoficinaDesti = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));

                    int valor0 = 1;
                    int[] matrixfol = new int[valor0];
                    matrixfol[0] = 1;

                    int valor1 = 1;
                    string[] matrixruta = new string[valor1];

                    // ctlTramite must hold the tramite number at this point. The update at the end
                    // uses m_tramiteInm.NumeroTramite, so the lookup and the update reach the same
                    // tramite only when both hold the same number.
                    m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(ctlTramite.Text, etapaActual.IdEtapa);

                    if (m_tramiteSige.IdRutaSige == 0 || etapaActual.Estado == "I")
                    {
                        Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                        return;
                    } else {
                        if (id_ruta_mov1 != "" && id_ruta_mov1 != null) {
                            matrixruta[0] = id_ruta_mov1;
                        } else {
                            matrixruta[0] = Convert.ToString(m_tramiteSige.IdRutaSige);
                        }

                        Comun.wssige.wssige client = new Comun.wssige.wssige();
                        System.Console.WriteLine("Service creado---------- DerivarDocumento ------------------");

                        DateTime dt = Globales.ServicioRemoto.FechaActual();
                        string date = Convert.ToString(dt);

                        Comun.wssige.derivarDocumento entrada = new Comun.wssige.derivarDocumento();
                        entrada.id_accion = "1"; //ENVIAR ==> EVALUAR TRAMITE 
                        entrada.id_foliosruta = matrixfol;
                        entrada.id_oficinaorigen = idoficinaDesti;
                        entrada.id_oficinaorigenSpecified = true;
                        entrada.id_ofiicnadestino = idoficinaDesti;
                        entrada.id_ofiicnadestinoSpecified = true;
                        entrada.id_usuarioorigen = Globales.UsuarioActual.IdOperador;
                        entrada.id_usuarioorigenSpecified = true;
                        entrada.idRuta = matrixruta;
                        entrada.observaciones = "TRÁMITE DENEGADO ó DESISTIDO \r\n" + ctlObservacion.Text;
                        // With TF 1, this request differs from the TF 0 requests of DerivarSIGE1
                        // and DerivarSIGE2.
                        entrada.TF = 1; //true esta etapa comprende todas las derivaciones hasta que concluye el tramite
                        entrada.TFSpecified = true;

                        Comun.wssige.derivarDocumentoResponse response = client.derivarDocumento(entrada);

                        System.Console.WriteLine("[FECHA] " + date);
                        System.Console.WriteLine(" filas afectadas : " + response.@return);

                        int numFilasSIGE = response.@return;

                        // Records the service's returned count against the tramite, as the other
                        // derivation methods do.
                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, "-1", numFilasSIGE);
                    }

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception atrapada....{0}", ex);
            }

        }

        /// <summary>
        /// Its body is empty, so a call changes no state.
        /// </summary>
        public void ActualizarRemitente()
        {
        }
    }
}
