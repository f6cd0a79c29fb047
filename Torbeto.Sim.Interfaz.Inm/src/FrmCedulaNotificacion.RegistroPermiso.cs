/*
 * Registers or updates the work permit for the immigration application shown in the form, and
 * works out which earlier approved application sets the stay limit. The click handler checks the
 * dependency prefix, the user's role and ValidarPermiso, then reads any existing permit: if there
 * is none, a new permit is registered, and if one exists, it is modified. Before saving, both
 * paths check the requested end date against limits that depend on the migratory quality's Tipo
 * and Descripcion, calling TramPre2 for ESTUDIANTE, RELIGIOSO and FORMACION. TramPre2 compares the
 * last approved applications of three types and calls sol_v, ccm or ccv. sol_v sets dtFinaliza2
 * and tramipasadAprob, which the handler reads afterwards.
 */
using System;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;

using Torbeto.Sim.Interfaz.Comun;




namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacion : System.Windows.Forms.Form
    {

        /// <summary>
        /// Runs the whole register-or-update flow for the permit. Each failed check shows a message
        /// and returns before any remote write, so nothing is saved unless every check passes.
        /// Exceptions from any step, including parsing of text boxes, end in the catch at the
        /// bottom.
        /// </summary>
        private void cmdRegistrarPermiso_Click(object sender, EventArgs e)
        {

            // The try covers the prefix substring, the Convert.ToInt32 calls on ctlCodEntidad and
            // ctlDias, and every remote call. A malformed value in any of them is reported through
            // SimException.LanzarError rather than crashing the form.
            try
            {
                // The configured dependency is read fresh on each click, so its PrefijoTramite is
                // compared with the current application number every time.
                Dependencia oDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                // The first two characters of the application number must equal the trimmed
                // dependency prefix. Example: number "AB00123" and prefix "AB " gives "AB" ==
                // "AB", so the check passes. A number shorter than two characters makes Substring
                // throw, and the catch handles it.
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) != oDependencia.PrefijoTramite.Trim())
                {
                    MessageBox.Show("Solamente se puede Generar el Número del Permiso de Trabajo en la Dependencia donde se registró el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }


                // <verifica rol usuario>
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETACONFORM_UCI", true, true))
                {
                    return;
                }

                if (!ValidarPermiso())
                {
                    return;
                }

                
                // The result chooses the branch. Null leads to the registration path below, and a
                // non-null value leads to the update path in the else, which reuses m_permiso as
                // the old record.
                m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);

                if (m_permiso == null)
                {
                   

                    // A duplicate contract number only blocks the save if the user answers Yes,
                    // which moves focus to the field and returns. Answering No lets the
                    // registration continue with the same number.
                    if (Globales.ServicioRemoto.PermisoExiste("PMT", ctlNumContrato.Text))
                    {
                        if (MessageBox.Show("El número de Documento de Contrato ya existe. Desea ingresar otro número", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ctlNumContrato.Focus();
                            return;
                        }
                    }

                    
                    /// DATOS DE LA ETAPA ...........>
                    EtapaTramiteInm oEtapaTramite = new EtapaTramiteInm();
                    // The stage record copies the identifiers of m_etapaActual and takes only its
                    // observations from the form. The same text is copied into the permit's
                    // Observaciones.
                    oEtapaTramite.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    oEtapaTramite.IdGarante = m_etapaActual.IdGarante;
                    oEtapaTramite.Observaciones = ctlrequisitosAdjunto.Text;
                    oEtapaTramite.IdRepresentante = (m_etapaActual.IdRepresentante);

                    /// DATOS DEL PERMISO ...........>
                    Permiso oPermiso = new Permiso();
                    // The permit number is taken from the field sNumTram, while the prefix check
                    // and PermisoLeer use m_tramiteInm.NumeroTramite.
                    oPermiso.NumeroTramite = sNumTram;
                    oPermiso.Tipo = "T";
                    // Only the date parts of the pickers are stored, so the time of day set on the
                    // controls never reaches the permit.
                    oPermiso.FechaInicioPermiso = ctlFecIni.Value.Date;
                    oPermiso.FechaFinPermiso = ctlFecFin.Value.Date;
                    oPermiso.IdDocRef = "PMT";
                    oPermiso.NroDocRef = ctlNumContrato.Text;
                    oPermiso.Activo = true;
                    oPermiso.IdDocSalida = "PMT";
                    // The organization code must parse as an integer. Text such as "" or "12a"
                    // throws FormatException here, before any remote write.
                    oPermiso.IdOrganizacion = Convert.ToInt32(ctlCodEntidad.Text);
                    oPermiso.Observaciones = oEtapaTramite.Observaciones;
                    //<CORRER PROGRAMA DE CALCULO DE FECHA FINAL DE PERMANENCIA ...........>
                    CalculaFechaPermanencia();
                    





                    // In the registration path the quality is looked up by nIdCalActu, while the
                    // update path below uses m_Persona.IdCalidad.
                    if (Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Tipo == "T")
                    {
                        if (Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Descripcion == "ESTUDIANTE" || Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "RELIGIOSO"
                ||Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "FORMACION")
                        {
                            // TramPre2 does nothing when m_Persona is null, and in that case
                            // tramipasadAprob keeps whatever value it had from an earlier call.
                            TramPre2();
                            if (tramipasadAprob == true)
                            {
                                // With an approved earlier application, the limit is the later of
                                // ctlFecFin2 and dtFinaliza2. Example: ctlFecFin2 on June 30 and
                                // dtFinaliza2 on May 31 takes this branch, so an end date of June
                                // 15 passes and July 2 is rejected.
                                if (ctlFecFin2.Value > dtFinaliza2.Date)
                                {
                                    if (ctlFecFin.Value.Date > ctlFecFin2.Value)
                                    {
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }

                            }
                            else
                            {

                                // Without an approved earlier application, the end date is bounded
                                // by ctlFecFin2 alone, and the day count by 60.
                                if (ctlFecFin.Value > ctlFecFin2.Value)
                                {
                                    MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                    return;
                                }
                                // ctlDias must hold an integer. A value of 61 is rejected, while
                                // 60 passes.
                                if (Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Tipo == "T" && Convert.ToInt32(ctlDias.Text) > 60)
                                {
                                    MessageBox.Show("No puede tener más de 60 días de permiso de trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                    return;
                                }
                            }
                        }

                    }

                    // Every other temporary quality gets the ctlFecFin2 bound and the 60-day cap,
                    // without TramPre2 being consulted.
                    if (Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Tipo == "T" && Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Descripcion != "ESTUDIANTE" && Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion != "RELIGIOSO"
                && Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Descripcion != "FORMACION")
                    {



                        if (ctlFecFin.Value.Date > ctlFecFin2.Value.Date)
                        {
                            MessageBox.Show("No puede tener permiso de trabajo por más días de permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                            return;
                        }
                        if (Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Tipo == "T" && Convert.ToInt32(ctlDias.Text) > 60)
                        {
                            MessageBox.Show("No puede tener más de 60 días de permiso de trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                            return;
                        }

                        if (Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Tipo == "T")
                        {
                            if (ctlFecFin.Value.Date > ctlFecFin2.Value.Date)
                            {
                                MessageBox.Show("No puede tener permiso de trabajo por más días otorgados en su movimiento migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                return;
                            }
                        }




                    }











                    // For residence qualities, only ESTUDIANTE, RELIGIOSO and FORMACION are
                    // checked. A residence quality with another description reaches the save with
                    // no end-date limit applied here.
                    if (Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Tipo == "R")
                    {


                        if (Globales.CalidadMigratoriaMaestro[(nIdCalActu)].Descripcion == "ESTUDIANTE" || Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "RELIGIOSO"
            ||Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "FORMACION")
                        {

                            // Both outcomes of tramipasadAprob lead to the same check below. The
                            // call still matters because it can change dtFinaliza2, which is the
                            // fallback limit.
                            TramPre2();
                            if (tramipasadAprob == true)
                            {
                                // Only the first card in the returned list is compared, so the
                                // order the service returns decides which FechaVencRes applies.
                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_Persona.IdPersona);

                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    if (ctlFecFin.Value.Date > m_Lcarnetextranjeria[0].FechaVencRes)
                                    {                                         
                                        
                                       
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;

                                        
                                    }
                                }
                                else
                                {
                                    // When the person has no card, the limit falls back to
                                    // dtFinaliza2, which is the value left by the last TramPre2
                                    // call or an earlier one.
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }

                            }
                            else
                            {

                                // The card list is read again here rather than reused, so
                                // m_Lcarnetextranjeria always reflects the latest call.
                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_Persona.IdPersona);
                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    if (ctlFecFin.Value.Date > m_Lcarnetextranjeria[0].FechaVencRes)
                                    {                                              
                                       
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }
                            }
                        }
                    }







                    /// <GUARDA LA ETAPA...........>
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(oEtapaTramite, m_etapaActual);                    
                    /// <GUARDA EL PERMISO...........>
                    Globales.ServicioRemoto.PermisoRegistrar(oPermiso);
                    /// <ACTUALIZA LOS DOCUMENTOS DE SALIDA = A LOS DEL PERMISO...........>
                    Globales.ServicioRemoto.TramiteInmRegistrarDocumentoSalida(Globales.DependenciaConfigurada, 
                        m_tramiteInm.NumeroTramite, "PMT", 
                        Globales.ServicioRemoto.FechaActual());

                    // The organization is linked using the code parsed from ctlCodEntidad, which
                    // was already validated as an integer above.
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(
                        Convert.ToInt32(oPermiso.IdOrganizacion), oPermiso.NumeroTramite);

                    

                    MessageBox.Show("Permiso Registrado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The permit is read back because the oPermiso built here never set
                    // NroDocSalida. The number shown in ctlNumeroDocumento is the one stored by
                    // the service. If the read returns null, the next line throws and the catch
                    // reports it.
                    m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);
                    ctlNumeroDocumento.Text = m_permiso.NroDocSalida;
                }
                else
                {
                    // The update path calls CargarEtapas before it builds the stage record from
                    // m_etapaActual; the registration path does not.
                    CargarEtapas();

                    /// DATOS DE LA ETAPA ...........>
                    EtapaTramiteInm oEtapaTramite = new EtapaTramiteInm();
                    oEtapaTramite.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    oEtapaTramite.IdGarante = m_etapaActual.IdGarante;
                    oEtapaTramite.Observaciones = ctlrequisitosAdjunto.Text;
                    oEtapaTramite.IdRepresentante = (m_etapaActual.IdRepresentante);

                    /// DATOS DEL PERMISO ...........>
                    Permiso oPermiso = new Permiso();
                    oPermiso.NumeroTramite = sNumTram;
                    oPermiso.Tipo = "T";
                    oPermiso.FechaInicioPermiso = ctlFecIni.Value.Date;
                    oPermiso.FechaFinPermiso = ctlFecFin.Value.Date;
                    oPermiso.IdDocRef = "PMT";
                    oPermiso.NroDocRef = ctlNumContrato.Text;
                    oPermiso.Activo = true;                    
                    oPermiso.IdDocSalida = "PMT";
                    // The existing output document number is carried over, so an update keeps the
                    // number assigned at registration.
                    oPermiso.NroDocSalida = m_permiso.NroDocSalida;
                    oPermiso.IdOrganizacion = Convert.ToInt32(ctlCodEntidad.Text);
                    oPermiso.Observaciones = oEtapaTramite.Observaciones;
                    //<CORRER PROGRAMA DE CALCULO DE FECHA FINAL DE PERMANENCIA ...........>
                    CalculaFechaPermanencia();
                    



                    // The update path repeats the registration checks, but keyed by
                    // m_Persona.IdCalidad, so a different quality index can give different limits
                    // for the same person.
                    if (Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Tipo == "T")
                    {
                        if (Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Descripcion == "ESTUDIANTE" || Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "RELIGIOSO"
                ||Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "FORMACION")
                        {
                            // Same rule as in registration: if there is an approved earlier
                            // application, the later of ctlFecFin2 and dtFinaliza2 bounds the end
                            // date.
                            TramPre2();
                            if (tramipasadAprob == true)
                            {
                            if (ctlFecFin2.Value > dtFinaliza2.Date)
                            {
                                if (ctlFecFin.Value.Date > ctlFecFin2.Value)
                                {
                                    MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                    return;
                                }
                            }

                            else
                            {
                                if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                {
                                    MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                    return;
                                }
                            }
                            }
                            else
                            {
                                if (ctlFecFin.Value > ctlFecFin2.Value)
                                {
                                    MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                    return;
                                }
                                if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Tipo == "T" && Convert.ToInt32(ctlDias.Text) > 60)
                                {
                                    MessageBox.Show("No puede tener más de 60 días de permiso de trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                    return;
                                }
                            }
                        }
                    }
                    // Temporary qualities outside the three descriptions get the ctlFecFin2 bound
                    // and the 60-day cap here too.
                    if (Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Tipo == "T" && Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Descripcion != "ESTUDIANTE" 
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion != "RELIGIOSO"
                        && Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Descripcion != "FORMACION")
                    {
                        if (ctlFecFin.Value.Date > ctlFecFin2.Value.Date)
                        {
                            MessageBox.Show("No puede tener permiso de trabajo por más días de permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                            return;
                        }
                        if (Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Tipo == "T" && Convert.ToInt32(ctlDias.Text) > 60)
                        {
                            MessageBox.Show("No puede tener más de 60 días de permiso de trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                            return;
                        }

                        if (Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Tipo == "T")
                        {
                            if (ctlFecFin.Value.Date > ctlFecFin2.Value.Date)
                            {
                                MessageBox.Show("No puede tener permiso de trabajo por más días otorgados en su movimiento migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                return;
                            }
                        }


                    }






                    // Residence qualities check against the first card's expiry, or against
                    // dtFinaliza2 when there is no card, whatever tramipasadAprob holds.
                    if (Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Tipo == "R")
                    {


                        if (Globales.CalidadMigratoriaMaestro[(m_Persona.IdCalidad)].Descripcion == "ESTUDIANTE" || Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "RELIGIOSO"
            ||Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "FORMACION")
                        {

                            TramPre2();
                            if (tramipasadAprob == true)
                            {
                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_Persona.IdPersona);

                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    if (ctlFecFin.Value.Date > m_Lcarnetextranjeria[0].FechaVencRes)
                                    {
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }
                            }
                            else
                            {

                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_Persona.IdPersona);
                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    if (ctlFecFin.Value.Date > m_Lcarnetextranjeria[0].FechaVencRes)
                                    {
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                        return;
                                    }
                                }
                            }
                        }
                    }




                    /// <ACTUALIZA LA ETAPA ...........>
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(oEtapaTramite, m_etapaActual);
                    /// <ACTUALIZA EL PERMISO ...........>
                    Globales.ServicioRemoto.PermisoModificar(oPermiso, m_permiso);
                    /// <ACTUALIZA LOS DOCUMENTOS DE SALIDA = A LOS DEL PERMISO ...........>
                    Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(oPermiso.NumeroTramite, "PMT", 
                        oPermiso.NroDocSalida, m_fechaActual.Date);

                    // The old organization is unlinked before the new one is linked. If both codes
                    // are equal, this order leaves the link in place; the reverse order would
                    // remove it.
                    Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(
                        Convert.ToInt32(m_permiso.IdOrganizacion), m_permiso.NumeroTramite);


                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(
                        Convert.ToInt32(oPermiso.IdOrganizacion), oPermiso.NumeroTramite);




                    // Unlike the registration path, the permit is not read back afterwards, so
                    // ctlNumeroDocumento is not refreshed here.
                    MessageBox.Show("Permiso Actualizado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }           
            catch (Exception oException)
            {
                // Every exception in the handler, including parse errors and failed remote calls,
                // is passed to this single handler.
                SimException.LanzarError(oException);
            }
        }
        /// <summary>
        /// This method looks up the last approved application of each of the types nTipoSolVisa, nTipoCambioCalMig and nTipoCambioClaseVisa,
        /// and calls the handler for the most recent one by FechaHora. tramipasadAprob is set to
        /// true only inside sol_v, and to false only in the last branch here.
        /// </summary>
        private void TramPre2()
        {
            // With no person loaded, nothing is read and no state changes, so tramipasadAprob and
            // dtFinaliza2 keep their previous values.
            if (m_Persona != null)
            {
                // Each list is indexed only at [0], and only after its Count is checked, so an
                // empty list never causes an index error here.
                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, nTipoSolVisa);
                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, nTipoCambioCalMig);
                m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, nTipoCambioClaseVisa);
                // When all three are approved, the strictly newest one wins. If two share the
                // latest FechaHora, none of these branches runs and control falls through to the
                // pair checks. Example: all three dates equal falls through every comparison down
                // to the single-type choice, which calls sol_v.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    // <SELECCIONAR AQUEL QUE SE CUMPLA SOLUTITUD, CALIDAD MIGRATORIA O PRORROGA
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora && m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    else if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        ccm();
                        return;
                    }
                    else if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        ccv();
                        return;
                    }

                }

                // This pair is also reached when the three-way test found a tie. An equal
                // FechaHora again falls through to the next test.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    // <SELECCIONAR AQUEL QUE SE CUMPLA SOLUTITUD, CALIDAD MIGRATORIA O PRORROGA
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    else if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    {
                        ccm();
                        return;
                    }

                }

                // Reached when the earlier tests did not return, including when nTipoCambioCalMig
                // is not approved.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    // <SELECCIONAR AQUEL QUE SE CUMPLA SOLUTITUD, CALIDAD MIGRATORIA O PRORROGA
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    else if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    {
                        ccv();
                        return;
                    }

                }

                // Compares the last two types only. Because of the early returns, any case with an
                // approved nTipoSolVisa has already been handled above unless its dates tied.
                if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    // <SELECCIONAR AQUEL QUE SE CUMPLA SOLUTITUD, CALIDAD MIGRATORIA O PRORROGA
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        ccm();
                        return;
                    }
                    else if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        ccv();
                        return;
                    }

                }
                // The single-type choice prefers nTipoSolVisa, then nTipoCambioCalMig, then nTipoCambioClaseVisa, whatever their dates.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A")
                {
                    sol_v();

                }
                else if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    ccm();

                }
                else if (m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    ccv();

                }
                else if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0 || (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual != "A") || (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual != "A") || (m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual != "A"))
                {
                    // When this point is reached, no list has an approved first entry, so each
                    // list is either empty or starts with a non-"A" entry, and the condition holds
                    // in every such case.
                    tramipasadAprob = false;
                }

            }
        }
        /// <summary>
        /// This acts only when the first earlier application is of type nTipoSolVisa. A state of "P" sets
        /// tramipasad, and a state of "A" takes the visa expiry as the stay limit.
        /// </summary>
        public void sol_v()
        {
            // sol_v reads only m_listatramitePrevio, so it relies on TramPre2 having filled that
            // list first. When called from TramPre2, the state is always "A", so tramipasad ends
            // up false.
            if (nTipoSolVisa == m_listatramitePrevio[0].IdTipoTramite)
            {
                if (m_listatramitePrevio[0].EstadoActual == "P")
                {

                    tramipasad = true;

                }
                else
                {
                    tramipasad = false;
                }
                if (m_listatramitePrevio[0].EstadoActual == "A")
                {

                    // The visa linked to the approved application gives the stay limit. If no visa
                    // is found, the user is told, and dtFinaliza2 and tramipasadAprob are left
                    // unchanged.
                    m_solicitudvisa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                    if (m_solicitudvisa == null)
                    {
                        MessageBox.Show("En el Trámite Aprobado, 'SOLICITUD DE VISA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return;
                    }
                    else
                    {
                        // The visa expiry becomes the fallback limit that the click handler
                        // compares with ctlFecFin and ctlFecFin2.
                        dtFinaliza2 = Convert.ToDateTime(m_solicitudvisa.FechaVencimiento);
                        tramipasadAprob = true;
                    }

                }
            }
        }
    }
}
