/*
 * Handles the work permit part of the form: registering or updating a permit, picking and viewing
 * the sponsoring entity, and assigning or removing a representative. cmdRegistrarPermiso_Click
 * runs checks in order: the office prefix, the user permission, ValidarPermiso, duplicate contract
 * numbers, and end-date limits chosen by the person's migratory quality. Only after all of them
 * pass does it call the remote service to write the stage, the permit, the exit document and the
 * entity link. The handlers share form state: m_tramiteInm, m_etapaActual, m_permiso,
 * m_organizacion and m_persona, plus the date pickers and text boxes. CargarEtapas is called
 * before m_etapaActual is read in the update and representative paths, and the procedure is read
 * again after each representative change.
 */
using System;
using Torbeto.Sim.Interfaz.Comun;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPermisoTrabajo: Form
    {
        /// <summary>
        /// Registers a work permit for the loaded procedure, or updates it when a permit is already
        /// stored. Each gate returns before any write: office prefix, permission
        /// "APROETACONFORM_UCI", ValidarPermiso, the duplicate contract prompt, then the date
        /// limits. Any exception, from the service or from converting a text box, goes to the catch
        /// block at the end.
        /// </summary>
        private void cmdRegistrarPermiso_Click(object sender,
            EventArgs e)
        {
            try
            {
                // The configured dependency's trimmed PrefijoTramite must equal the first two
                // characters of the procedure number. For example, number "LI0001" with prefix "LI
                // " passes, and "CU0001" shows the message and stops. A number shorter than two
                // characters makes Substring throw, which ends in the catch block.
                var dependencia = Globales.ServicioRemoto.
                    DependenciaLeer(Globales.DependenciaConfigurada);

                if (m_tramiteInm.NumeroTramite.Substring(0,2) != dependencia.PrefijoTramite.Trim())
                {
                    MessageBox.Show("Solamente se puede Generar el Número " +
                                    "del Permiso de Trabajo en la Dependencia donde se " +
                                    "registró el trámite.", "Mensaje: ", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);

                    return;
                }
                

                //
                // Verifica Permisos para que se pueda realizar la operación.
                //
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,
                             "APROETACONFORM_UCI", true, true) == false)

                    return;

                //
                // Validar campos.
                //
                if (ValidarPermiso() == false)
                    return;

                //
                // Verificar si es Registro o Actualización.
                //
                m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);

                // The stored permit, looked up by procedure number, picks the branch. Null means a
                // new registration. Otherwise it is an update that keeps the stored exit document
                // number. m_permiso keeps this result and the update branch reads from it.
                if (m_permiso == null)
                {
                    // Before inserting, the service checks whether the contract number is already
                    // in use under document type "PMT". Answering Yes puts focus on the contract
                    // box and stops. Answering No carries on and registers with the same number.
                    if (Globales.ServicioRemoto.PermisoExiste(
                            "PMT", ctlNumContrato.Text) == true)
                    {
                        if (MessageBox.Show("El número de Documento de Contrato " +
                            "ya existe. Desea ingresar otro número", "Mensaje",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                            DialogResult.Yes)
                        {
                            ctlNumContrato.Focus();
                            return;
                        }
                    }
                    //
                    // Registro.
                    //
                    var etapa = new Entidad.EtapaTramiteInm();

                    // The stage passed to EtapaTramiteInmModificar copies id, guarantor and
                    // representative from m_etapaActual. Only the observations come from the form,
                    // and the permit reuses them below.
                    etapa.IdEtapaTramite = this.m_etapaActual.IdEtapaTramite;
                    etapa.IdGarante = this.m_etapaActual.IdGarante;
                    etapa.Observaciones = ctlObsRegPer.Text;
                    etapa.IdRepresentante = this.m_etapaActual.IdRepresentante;

                    var permiso = new Entidad.Permiso();

                    // The permit dates are cut to .Date, so the pickers' time of day is not
                    // stored. The type is fixed to "T", and both reference and exit document types
                    // are "PMT".
                    permiso.NumeroTramite = ctlTramite.Text;
                    // Se establece que el permiso es de Trabajo.
                    permiso.Tipo = "T";
                    permiso.FechaInicioPermiso = ctlFecIni.Value.Date;
                    permiso.FechaFinPermiso = ctlFecFin.Value.Date;
                    permiso.IdDocRef = "PMT";
                    permiso.NroDocRef = ctlNumContrato.Text;
                    permiso.Activo = true;
                    // Establecer también el tipo y número de documento del permiso.
                    permiso.IdDocSalida = "PMT";
                    // Convert.ToInt32 throws on an empty or non-numeric entity code. That ends in
                    // the catch block before any service write. cmdEntidad_Click fills this box
                    // from the entity search.
                    permiso.IdOrganizacion = Convert.ToInt32(ctlCodEntidad.Text);
                   
                    permiso.Observaciones = etapa.Observaciones;
                    // CalculaFechaPermanencia runs before any limit is checked, and the checks
                    // below read ctlFecFin2, dtFinaliza2 and ctlDias. Each rule compares the
                    // requested end date ctlFecFin against a limit chosen by the
                    // CalidadMigratoriaMaestro entry for m_persona.IdCalidad.
                    CalculaFechaPermanencia();
                    // Type "T" with description ESTUDIANTE, RELIGIOSO or FORMACION. TramPre2 is
                    // called before tramipasadAprob is read to pick the rule.
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T")
                    {
                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "ESTUDIANTE" ||
                            Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "RELIGIOSO" ||
                            Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "FORMACION")
                        {
                            TramPre2();
                            if (tramipasadAprob)
                            {
                                // With tramipasadAprob set, the limit is the later of ctlFecFin2
                                // and dtFinaliza2. For example, ctlFecFin2 on 30 June and
                                // dtFinaliza2 on 15 June allow an end date up to 30 June, so 1
                                // July is refused. Swapping the two dates still gives a 30 June
                                // limit, now taken from dtFinaliza2.
                                if (ctlFecFin2.Value > dtFinaliza2.Date)
                                {
                                    if (ctlFecFin.Value.Date > ctlFecFin2.Value)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Otherwise the end date may not pass ctlFecFin2 and the permit
                                // may not exceed 60 days. ctlDias "60" passes and "61" is refused.
                                // A non-numeric ctlDias throws and ends in the catch block.
                                if (ctlFecFin.Value > ctlFecFin2.Value)
                                {
                                    MessageBox.Show("No puede tener permiso " +
                                                    "de trabajo por más días de residencia/permanencia " +
                                                    "otorgados", "Mensaje", MessageBoxButtons.OK,
                                        MessageBoxIcon.Question);
                                    return;
                                }
                                
                                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T" &&
                                    Convert.ToInt32(ctlDias.Text) > 60)
                                {
                                    MessageBox.Show("No puede tener más de 60 días de permiso " +
                                                    "de trabajo", "Mensaje", MessageBoxButtons.OK,
                                        MessageBoxIcon.Question);
                                    return;
                                }
                            }
                        }
                    }
                    // Type "T" with any other description has no TramPre2 call. The end date is
                    // bounded by ctlFecFin2 and the day count by 60. Qualities whose type is
                    // neither "T" nor "R" get no date limit from any of these rules.
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T" &&
                        Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion != "ESTUDIANTE" &&
                        Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion != "RELIGIOSO" &&
                        Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion != "FORMACION")
                    {
                        if (ctlFecFin.Value.Date > ctlFecFin2.Value.Date)
                        {
                            MessageBox.Show("No puede tener permiso " +
                                            "de trabajo por más días de permanencia " +
                                            "otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                        // Uses the same 60-day rule as the student branch. ctlDias is converted
                        // only when the type is "T".
                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T" &&
                            Convert.ToInt32(ctlDias.Text) > 60)
                        {
                            MessageBox.Show("No puede tener más de 60 días de permiso " +
                                       "de trabajo", "Mensaje", MessageBoxButtons.OK,
                           MessageBoxIcon.Question);
                            return;
                        }

                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T")
                        {
                            if (ctlFecFin.Value.Date > ctlFecFin2.Value.Date)
                            {
                                MessageBox.Show("No puede tener permiso " +
                                                "de trabajo por más días otorgados en su movimiento migratorio", "Mensaje", MessageBoxButtons.OK,
                                    MessageBoxIcon.Question);
                                return;
                            }
                        }
                    }
                    // Type "R" with one of the three descriptions is bounded by a residence date.
                    // That date is FechaVencRes of the person's first listed carnet, or
                    // dtFinaliza2 when the service returns no carnet. Residents with any other
                    // description get no limit here.
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "R")
                    {
                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "ESTUDIANTE" ||
                            Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "RELIGIOSO" ||
                            Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "FORMACION")
                        {
                            TramPre2();
                            if (tramipasadAprob)
                            {
                                // The list is stored in m_Lcarnetextranjeria. Only entry 0 is
                                // read, so the bound depends on the order the service returns. The
                                // Count >= 1 test keeps an empty list from indexing out of range.
                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_persona.IdPersona);
                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    if (ctlFecFin.Value.Date > m_Lcarnetextranjeria[0].
                                        FechaVencRes)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Reads the same carnet list and applies the same bound as the
                                // branch above.
                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_persona.IdPersona);
                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    if (ctlFecFin.Value.Date > m_Lcarnetextranjeria[0].
                                        FechaVencRes)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                            }
                        }  
                    }
                   
                    // Writes happen only after every check has passed. The order is: stage update,
                    // permit insert, exit document record dated with the service's FechaActual,
                    // then the entity link. If one call throws, this handler does not undo the
                    // calls that already ran.
                    Globales.ServicioRemoto.
                        EtapaTramiteInmModificar(etapa, m_etapaActual);
                    Globales.ServicioRemoto.PermisoRegistrar(permiso);
                    Globales.ServicioRemoto.
                        TramiteInmRegistrarDocumentoSalida(Globales.DependenciaConfigurada,
                        m_tramiteInm.NumeroTramite, "PMT", Globales.ServicioRemoto.FechaActual());
                    Globales.ServicioRemoto.
                        TramiteInmAsociarOrganizacion(Convert.ToInt32(permiso.IdOrganizacion),
                        permiso.NumeroTramite);

                    MessageBox.Show("Permiso Registrado", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The permit built here never sets NroDocSalida. The permit is read back by
                    // procedure number so the number held by the stored record can be shown.
                    m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);

                    //
                    // Mostrar el Número de Documento de Salida generado.
                    //
                    ctlNumeroDocumento.Text = m_permiso.NroDocSalida;
                }
                else 
                {
                    //
                    // Actualización.
                    //
                    if (Globales.ServicioRemoto.PermisoExisteModificar("PMT",
                        ctlNumContrato.Text, m_tramiteInm.NumeroTramite) == true)
                    {
                        // Same duplicate prompt as on registration, but through
                        // PermisoExisteModificar, which also receives the procedure number.
                        // Answering No continues with the entered number.
                        if (MessageBox.Show("El número de Documento de Contrato " +
                            "ya existe. Desea ingresar otro número", "Mensaje", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ctlNumContrato.Focus();
                            return;
                        }
                    }
                    // CargarEtapas runs before m_etapaActual is read in this branch. The
                    // registration branch reads it without this call.
                    CargarEtapas();
                    var etapa = new Entidad.EtapaTramiteInm();

                    etapa.IdEtapaTramite = this.m_etapaActual.IdEtapaTramite;
                    etapa.IdGarante = this.m_etapaActual.IdGarante;
                    etapa.Observaciones = ctlObsRegPer.Text;
                    etapa.IdRepresentante = this.m_etapaActual.IdRepresentante;

                    var permisoAtc = new Entidad.Permiso();

                    permisoAtc.NumeroTramite = ctlTramite.Text;
                    // Se establece que el permiso es de Trabajo.
                    permisoAtc.Tipo = "T";
                    permisoAtc.FechaInicioPermiso = ctlFecIni.Value.Date;
                    permisoAtc.FechaFinPermiso = ctlFecFin.Value.Date;
                    permisoAtc.IdDocRef = "PMT";
                    permisoAtc.NroDocRef = ctlNumContrato.Text;
                    permisoAtc.Activo = true;
                    // Establecer también el tipo y número de documento del permiso.
                    permisoAtc.IdDocSalida = "PMT";
                    // The update keeps the stored exit document number. It is also passed to
                    // TramiteInmActualizarDocumentoSalida, dated with m_fechaActual rather than
                    // the service date used on registration.
                    permisoAtc.NroDocSalida = m_permiso.NroDocSalida;
                    permisoAtc.IdOrganizacion = Convert.ToInt32(ctlCodEntidad.Text);
                    

                    permisoAtc.Observaciones = etapa.Observaciones;

                    // The limits below follow the same rules, in the same order, as the
                    // registration branch. They are applied to the edited values before any write.
                    CalculaFechaPermanencia();
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T")
                    {
                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "ESTUDIANTE" ||
                            Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "RELIGIOSO" ||
                            Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "FORMACION")
                        {
                            TramPre2();
                            if (tramipasadAprob)
                            {
                                // Same later-of-two-dates bound as in registration. For example,
                                // ctlFecFin2 on 30 June and dtFinaliza2 on 15 June allow an end
                                // date up to 30 June.
                                if (ctlFecFin2.Value > dtFinaliza2.Date)
                                {
                                    if (ctlFecFin.Value.Date > ctlFecFin2.Value)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                if (ctlFecFin.Value > ctlFecFin2.Value)
                                {
                                    MessageBox.Show("No puede tener permiso " +
                                                    "de trabajo por más días de residencia/permanencia " +
                                                    "otorgados", "Mensaje", MessageBoxButtons.OK,
                                        MessageBoxIcon.Question);
                                    return;
                                }
                                // Same 60-day limit: 61 days is refused, and a non-numeric ctlDias
                                // throws into the catch block.
                                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T" &&
                                    Convert.ToInt32(ctlDias.Text) > 60)
                                {
                                    MessageBox.Show("No puede tener más de 60 días de permiso " +
                                                    "de trabajo", "Mensaje", MessageBoxButtons.OK,
                                        MessageBoxIcon.Question);
                                    return;
                                }
                            }
                        }
                    }
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T" &&
                        Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion != "ESTUDIANTE" &&
                        Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion != "RELIGIOSO" &&
                        Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion != "FORMACION")
                    {
                        if (ctlFecFin.Value.Date > ctlFecFin2.Value.Date)
                        {
                            MessageBox.Show("No puede tener permiso " +
                                            "de trabajo por más días de permanencia " +
                                            "otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T" &&
                            Convert.ToInt32(ctlDias.Text) > 60)
                        {
                            MessageBox.Show("No puede tener más de 60 días de permiso " +
                                            "de trabajo", "Mensaje", MessageBoxButtons.OK,
                                MessageBoxIcon.Question);
                            return;
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "T")
                        {
                            if (ctlFecFin.Value.Date > ctlFecFin2.Value.Date)
                            {
                                MessageBox.Show("No puede tener permiso " +
                                                "de trabajo por más días otorgados en su movimiento migratorio", "Mensaje", MessageBoxButtons.OK,
                                    MessageBoxIcon.Question);
                                return;
                            }
                        }
                    }

                    // Residents with one of the three descriptions are again bounded by the first
                    // carnet's FechaVencRes, or by dtFinaliza2 when no carnet is listed.
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "R")
                    {
                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "ESTUDIANTE" ||
                            Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "RELIGIOSO" ||
                            Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion == "FORMACION")
                        {
                            TramPre2();
                            if (tramipasadAprob)
                            {
                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_persona.IdPersona);
                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    if (ctlFecFin.Value.Date > m_Lcarnetextranjeria[0].
                                        FechaVencRes)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_persona.IdPersona);
                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    if (ctlFecFin.Value.Date > m_Lcarnetextranjeria[0].
                                        FechaVencRes)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (ctlFecFin.Value.Date > dtFinaliza2.Date)
                                    {
                                        MessageBox.Show("No puede tener permiso " +
                                                        "de trabajo por más días de residencia/permanencia " +
                                                        "otorgados", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Question);
                                        return;
                                    }
                                }
                            }
                        }
                        
                    }

                    // Update writes, in order: stage, permit (new and stored values), exit
                    // document, then detaching the entity of the stored permit and attaching the
                    // one from the form. When the entity code is unchanged, the same entity is
                    // detached and attached again.
                    Globales.ServicioRemoto.
                        EtapaTramiteInmModificar(etapa,m_etapaActual);
                    Globales.ServicioRemoto.
                        PermisoModificar(permisoAtc,m_permiso);
                    Globales.ServicioRemoto.
                        TramiteInmActualizarDocumentoSalida(permisoAtc.NumeroTramite, 
                        "PMT", permisoAtc.NroDocSalida,m_fechaActual.Date);
                    Globales.ServicioRemoto.
                        TramiteInmDesasociarOrganizacion(Convert.ToInt32(m_permiso.IdOrganizacion),
                        m_permiso.NumeroTramite);
                    Globales.ServicioRemoto.
                        TramiteInmAsociarOrganizacion(Convert.ToInt32(permisoAtc.IdOrganizacion),
                        permisoAtc.NumeroTramite);

                    MessageBox.Show("Permiso Actualizado", "Mensaje", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                
                }
            }
            catch (Exception ex)
            {
                // Every exception in the handler, including conversion errors from the text boxes
                // and service failures, goes to SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// A change to either date picker calls CalculaDias, so start and end edits share one
        /// calculation.
        /// </summary>
        private void ctlFecIni_ValueChanged(object sender, EventArgs e)
        {
            CalculaDias();
        }

        private void ctlFecFin_ValueChanged(object sender, EventArgs e)
        {
            CalculaDias();
        }

        /// <summary>
        /// Opens the entity search modally. Only an OK result with a non-null Resultado replaces
        /// m_organizacion and the code and name boxes. Cancelling leaves all three as they were.
        /// </summary>
        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            var oFrmOrg = new FrmEntidadBuscar();
            oFrmOrg.ShowDialog(this);

            if (oFrmOrg.DialogResult == DialogResult.OK && oFrmOrg.Resultado != null)
            {
                m_organizacion = oFrmOrg.Resultado;
                ctlCodEntidad.Text = oFrmOrg.Resultado.IdOrganizacion.ToString();
                ctlEntidad.Text = oFrmOrg.Resultado.Nombre;
            }
        }

        private void cmdVerEntidad_Click(object sender, EventArgs e)
        {
            // A non-empty code reloads the entity from the service. An empty code keeps
            // m_organizacion as an earlier search or view left it.
            if (ctlCodEntidad.Text != "")
            {
                m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(ctlCodEntidad.Text));
            }
            if (m_organizacion != null)
            {
                // Shows the entity maintenance form modally and returns, so the message below is
                // not reached.
                var oFrmOrg = new FrmEntidadMant(m_organizacion);
                oFrmOrg.ShowDialog();
                return;
            }
            // Reached only when no entity was loaded, since the non-null case returned above.
            if (m_organizacion == null)
            {
                MessageBox.Show("No registra Entidad", "Información",
                    MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        /// <summary>
        /// Replaces the stage's representative with an aggregate picked in FrmAgregadoBuscar,
        /// opened with "I". CargarEtapas runs before m_etapaActual is read, and the change needs
        /// both the dialog's OK and a Yes to the confirmation.
        /// </summary>
        private void cmdAsociarRep_Click(object sender, EventArgs e)
        {
            
            CargarEtapas();
            var frmBusAgre = new FrmAgregadoBuscar("I");
            frmBusAgre.ShowDialog();

            if (frmBusAgre.DialogResult == DialogResult.OK)
            {
                if (MessageBox.Show("¿Confirme si desea cambiar de Representante?", "Mensaje",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The new stage copies id and guarantor from m_etapaActual, takes observations
                    // from the form and sets the chosen aggregate's IdAgregado as representative.
                    var m_etapa = new Entidad.EtapaTramiteInm();
                    m_etapa.IdEtapaTramite = this.m_etapaActual.IdEtapaTramite;
                    m_etapa.IdGarante = this.m_etapaActual.IdGarante;
                    m_etapa.Observaciones = ctlObsRegPer.Text;
                    m_etapa.IdRepresentante = frmBusAgre.agregadoSeleccionado.IdAgregado;
                    var m_agregado = new Entidad.Agregado();
                    m_agregado = frmBusAgre.agregadoSeleccionado;
                    // The stage is written first, then the procedure's representative. The
                    // procedure is then read again so m_tramiteInm matches the stored record
                    // before CargarEtapas reloads the stages.
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(m_etapa, m_etapaActual);

                    Globales.ServicioRemoto.TramiteInmActualizarRepresentante(ctlTramite.Text, m_agregado);
                    this.m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.m_tramiteInm.NumeroTramite, false);

                    CargarEtapas();
                    if (frmBusAgre.agregadoSeleccionado != null )
                    {
                        // Fills the representative boxes from the chosen aggregate.
                        _ctlEtapaCodDocRepresentante.Text = frmBusAgre.agregadoSeleccionado.IdDocumento;
                        _ctlEtapaDocRepresentante.Text = frmBusAgre.agregadoSeleccionado.NumeroDoc;
                        ctlEtapaNombreRazRep.Text = frmBusAgre.agregadoSeleccionado.NombreRazon;
                        // Country code and nationality come from PaisMaestro only when
                        // IdNacionalidad is set. Otherwise those two boxes keep their earlier
                        // text.
                        if (frmBusAgre.agregadoSeleccionado.IdNacionalidad != null)
                        {
                            _ctlCodigoNacRep.Text = Globales.PaisMaestro[frmBusAgre.agregadoSeleccionado.IdNacionalidad].IdPais;
                            ctlNacRep.Text = Globales.PaisMaestro[frmBusAgre.agregadoSeleccionado.IdNacionalidad].Nacionalidad;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the representative from the current stage and the procedure. It requires a
        /// loaded m_tramiteInm and a Yes answer.
        /// </summary>
        private void cmdQuitarRep_Click(object sender, EventArgs e)
        {
            if (this.m_tramiteInm != null)
            {
                if (MessageBox.Show("¿Desea quitar el Representante?", "Mensaje",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Unlike assignment, the stage keeps the observations already stored in
                    // m_etapaActual rather than the text box, and sets IdRepresentante to null.
                    var m_etapa = new Entidad.EtapaTramiteInm();
                    CargarEtapas();
                    m_etapa.IdEtapaTramite = this.m_etapaActual.IdEtapaTramite;
                    m_etapa.IdGarante = this.m_etapaActual.IdGarante;
                    m_etapa.Observaciones = this.m_etapaActual.Observaciones;
                    m_etapa.IdRepresentante = null;
                    // The representative boxes are cleared before any service call.
                    _ctlEtapaDocRepresentante.Text = null;
                    _ctlCodigoNacRep.Text = null;
                    ctlNacRep.Text = null;
                    ctlEtapaNombreRazRep.Text = null;

                    Globales.ServicioRemoto.EtapaTramiteInmModificar(m_etapa, m_etapaActual);

                    // The procedure is read before TramiteInmRetirarRepresentante so that call
                    // receives the current record. It is read again afterwards so the form holds
                    // the result, and CargarEtapas then reloads the stages.
                    this.m_tramiteInm = Globales.ServicioRemoto.
                                        TramiteInmLeer(this.m_tramiteInm.NumeroTramite, false);

                    Globales.ServicioRemoto.TramiteInmRetirarRepresentante(this.m_tramiteInm);

                    this.m_tramiteInm = Globales.ServicioRemoto.
                                        TramiteInmLeer(this.m_tramiteInm.NumeroTramite, false);
                    CargarEtapas();
                }
            }
            else
            {
                // Shown when no procedure is loaded. Nothing is changed.
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
