/*
 * Registers or updates a work permit for an immigration application from this form's fields. The
 * permit is saved only if the application belongs to the configured office, the user has the
 * approval right and the form passes validation. The end date must also pass limits that depend on
 * the holder's migratory quality (tipo "T" or "R", and the descriptions ESTUDIANTE, RELIGIOSO and
 * FORMACION). TramPre2 picks the most recent approved earlier application and feeds
 * tramipasadAprob, which decides some of those limits. DevuelveFecha formats a date as Spanish
 * text in the form "dd de Mes del yyyy".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {
        /// <summary>
        /// Builds the text from three parts: a two-digit day, the Spanish month name and the
        /// four-digit year, joined by " de " and " del ". For example, day 5 of month 3 gives "05
        /// de Marzo del " followed by the year, and day 12 gives "12" through the default branch.
        /// </summary>
        private string DevuelveFecha(DateTime dFecha)
        {
            string sFecha = "";
            string sDia = "";
            string sMes = "";

            DateTime dt = Convert.ToDateTime(dFecha);

            // Days 1 to 9 get a leading zero from the explicit cases. Days 10 to 31 fall to the
            // default, whose ToString already yields two digits, so the day is always two
            // characters.
            switch (dt.Day)
            {
                case 1:
                    sDia = "01";
                    break;
                case 2:
                    sDia += "02";
                    break;
                case 3:
                    sDia = "03";
                    break;
                case 4:
                    sDia = "04";
                    break;
                case 5:
                    sDia = "05";
                    break;
                case 6:
                    sDia = "06";
                    break;
                case 7:
                    sDia = "07";
                    break;
                case 8:
                    sDia = "08";
                    break;
                case 9:
                    sDia = "09";
                    break;
                default:
                    dt = Convert.ToDateTime(dFecha);
                    sDia = dt.Day.ToString();
                    break;
            }

            dt = Convert.ToDateTime(dFecha);
            // Month is always 1 to 12 on a DateTime, so every value hits a case and sMes is never
            // left empty.
            switch (dt.Month)
            {
                case 1:
                    sMes += "Enero";
                    break;
                case 2:
                    sMes += "Febrero";
                    break;
                case 3:
                    sMes += "Marzo";
                    break;
                case 4:
                    sMes += "Abril";
                    break;
                case 5:
                    sMes += "Mayo";
                    break;
                case 6:
                    sMes += "Junio";
                    break;
                case 7:
                    sMes += "Julio";
                    break;
                case 8:
                    sMes += "Agosto";
                    break;
                case 9:
                    sMes += "Septiembre";
                    break;
                case 10:
                    sMes += "Octubre";
                    break;
                case 11:
                    sMes += "Noviembre";
                    break;
                case 12:
                    sMes += "Diciembre";
                    break;
            }

            // The year is read from the parameter directly; it is the same value as dt.Year
            // because Convert.ToDateTime on a DateTime returns it unchanged.
            sFecha = sDia + " de " + sMes + " del " + dFecha.Year.ToString();

            return sFecha;
        }

        /// <summary>
        /// Chooses between creating and updating by whether a permit is already stored for the
        /// application. Every rule check runs before the first service write, so a failed rule
        /// returns with nothing saved. Any exception, from parsing a text box or from a service
        /// call, ends in the catch at the bottom.
        /// </summary>
        private void cmdRegistrarPermiso_Click(object sender, EventArgs e)
        {
            try
            {
                var _dependenciaConfigurada = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                // The first two characters of the application number must match the office's
                // configured prefix, compared after trimming the prefix only. An application
                // number shorter than two characters makes Substring throw, and the catch below
                // handles it.
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) != _dependenciaConfigurada.PrefijoTramite.Trim())
                {
                    MessageBox.Show("Solamente se puede Generar el Número del Permiso de Trabajo en la Dependencia donde se registró el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                #region Validación de Permisos de Usuario

                // Requires the operator to hold the named approval right; on false the handler
                // stops without saving or showing a message of its own.
                Boolean permisoAprueba = Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETACONFORM_UCI", true, true);
                if (!permisoAprueba) return;



                #endregion

                #region Validacion
                // Form-level validation runs before any permit lookup; a false result stops the
                // handler.
                if (ValidarPermiso() == false) return;



                #endregion
                // A null result means no permit exists yet for this application, which selects the
                // create branch; otherwise the stored permit is kept in m_permiso for the update
                // branch.
                m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);

                if (m_permiso == null)
                {
                    // Duplicate contract numbers are only checked when creating. Answering No lets
                    // the save go on with a contract number that already exists; Yes returns focus
                    // to the field and stops.
                    if (Globales.ServicioRemoto.PermisoExiste("PMT", ctlNumContrato.Text))
                    {
                        if (MessageBox.Show("El número de Documento de Contrato ya existe. Desea ingresar otro número", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ctlNumContrato.Focus();
                            return;
                        }

                    }

                    ///// Grabar Etapa//////
                    EtapaTramiteInm etapa = new EtapaTramiteInm();
                    // The stage record copies identifiers from the current stage and takes its
                    // observations from the attached-requirements text; the same text is reused as
                    // the permit's observations.
                    etapa.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    etapa.IdGarante = m_etapaActual.IdGarante;
                    etapa.Observaciones = ctlrequisitosAdjunto.Text;
                    etapa.IdRepresentante = m_etapaActual.IdRepresentante;
                    #region "Grabar Permiso"
                    // The permit is stored under sNumTram, while the lookups and the
                    // output-document call use m_tramiteInm.NumeroTramite. NroDocSalida is not set
                    // here, so the permit number is taken from the stored record after
                    // registering.
                    Permiso permisoi = new Permiso();
                    permisoi.NumeroTramite = sNumTram;
                    permisoi.Tipo = "T";
                    permisoi.FechaInicioPermiso = ctlFecIni.Value.Date;
                    permisoi.FechaFinPermiso = (ctlFecFin.Value.Date);
                    permisoi.IdDocRef = "PMT";
                    permisoi.NroDocRef = ctlNumContrato.Text;
                    permisoi.Activo = true;
                    permisoi.IdDocSalida = "PMT";
                    // The organization code must parse as an integer; non-numeric text throws
                    // FormatException and nothing is saved.
                    permisoi.IdOrganizacion = Convert.ToInt32(ctlCodEntidad.Text);
                    permisoi.Observaciones = etapa.Observaciones;

                    // Called ahead of every date check below in both branches.
                    CalculaFechaPermanencia();

                    // Quality lookups in the create branch index CalidadMigratoriaMaestro by
                    // nIdCalActu, while the update branch uses m_Persona.IdCalidad.
                    if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T")
                    {

                        if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "ESTUDIANTE" || Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "RELIGIOSO" || Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "FORMACION")
                        {

                            // For tipo "T" with ESTUDIANTE, RELIGIOSO or FORMACION, TramPre2 sets
                            // the state that tramipasadAprob reports before the end-date limit is
                            // chosen.
                            TramPre2();
                            if (tramipasadAprob == true)
                            {
                                // With an approved earlier application, the limit is the later of
                                // ctlFecFin2 and dtFinaliza2. If ctlFecFin2 is after dtFinaliza2,
                                // the end date is checked against ctlFecFin2; otherwise it is
                                // checked against dtFinaliza2.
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
                                // Without an approved earlier application, the end date may not
                                // pass ctlFecFin2, and the day count is capped at 60 as well.
                                if (ctlFecFin.Value > ctlFecFin2.Value)
                                {

                                    MessageBox.Show("No puede tener permiso de trabajo por más días de residencia/permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                    return;

                                }
                                // Example: a ctlDias value of "61" is rejected, "60" passes. Text
                                // that is not a number throws FormatException, which goes to the
                                // catch.
                                if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" && Convert.ToInt32(ctlDias.Text) > 60)
                                {
                                    MessageBox.Show("No puede tener más de 60 días de permiso de trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                    return;
                                }
                            }
                        }
                    }


                    // Tipo "T" with any other description: the end date is bounded by ctlFecFin2
                    // and the day count by 60. No earlier-application lookup is made on this path.
                    if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" && Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion != "ESTUDIANTE" && Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion != "RELIGIOSO" && Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion != "FORMACION")
                    {
                        if ((ctlFecFin.Value).Date > ctlFecFin2.Value.Date)
                        {
                            MessageBox.Show("No puede tener permiso de trabajo por más días de permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;

                        }

                        if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" && Convert.ToInt32(ctlDias.Text) > 60)
                        {
                            MessageBox.Show("No puede tener más de 60 días de permiso de trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                        if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T")
                        {
                            if ((ctlFecFin.Value).Date > ctlFecFin2.Value.Date)
                            {
                                MessageBox.Show("No puede tener permiso de trabajo por más días otorgados en su movimiento migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return;

                            }
                        }
                    }

                    //////////PERMISO DE TRABAJO RESIDENTE//////////
                    if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "R")
                    {
                        // For tipo "R", only the three named descriptions get an end-date limit;
                        // any other "R" description, and any tipo other than "T" or "R", is saved
                        // without date checks.
                        if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "ESTUDIANTE" || Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "RELIGIOSO" || Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion == "FORMACION")
                        {

                            // TramPre2 still runs here and refreshes the earlier-application
                            // lists, but both outcomes of tramipasadAprob below apply the same
                            // limit.
                            TramPre2();
                            if (tramipasadAprob == true)
                            {
                                // The first foreigner card returned supplies the bound
                                // (FechaVencRes). With no cards, dtFinaliza2 is the bound instead.
                                m_Lcarnetextranjeria = Globales.ServicioRemoto.CarnetExtranListarporPerso(m_Persona.IdPersona);
                                if (m_Lcarnetextranjeria.Count >= 1)
                                {
                                    // Compares only the date part of the end date, so an end date
                                    // on the card's expiry day itself is accepted.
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
                    /////////FIN PERMISO DE TRABAJO RESIDENTE///////

                    Globales.ServicioRemoto.EtapaTramiteInmModificar(etapa, m_etapaActual);
                    // Writes happen in this order: stage, permit, output document stamped with the
                    // service's current date, then the organization link. This handler does not
                    // undo calls that already completed if a later one throws.
                    Globales.ServicioRemoto.PermisoRegistrar(permisoi);
                    Globales.ServicioRemoto.TramiteInmRegistrarDocumentoSalida(Globales.DependenciaConfigurada, m_tramiteInm.NumeroTramite, "PMT", Globales.ServicioRemoto.FechaActual());
                    // Links the application to the permit's organization, using the permit's own
                    // application number.
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion((int)permisoi.IdOrganizacion, permisoi.NumeroTramite);

                    MessageBox.Show("Permiso Registrado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Reads the permit back so the form can show the NroDocSalida held by the
                    // stored record; m_permiso is then non-null, and later clicks take the update
                    // branch as long as this read finds it.
                    m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);
                    ctlNumeroDocumento.Text = m_permiso.NroDocSalida;
                    #endregion

                }
                else
                {
                    ///////// Grabar Etapa//////

                    CargarEtapas();

                    // The update branch rebuilds the stage and permit the same way the create
                    // branch does, after CargarEtapas has run.
                    EtapaTramiteInm etapa = new EtapaTramiteInm();
                    etapa.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    etapa.IdGarante = m_etapaActual.IdGarante;
                    etapa.Observaciones = ctlrequisitosAdjunto.Text;
                    etapa.IdRepresentante = m_etapaActual.IdRepresentante;

                    Permiso permisoi = new Permiso();
                    permisoi.NumeroTramite = sNumTram;
                    permisoi.Tipo = "T";
                    permisoi.FechaInicioPermiso = ctlFecIni.Value.Date;
                    permisoi.FechaFinPermiso = (ctlFecFin.Value.Date);
                    permisoi.IdDocRef = "PMT";
                    permisoi.NroDocRef = ctlNumContrato.Text;
                    permisoi.Activo = true;
                    permisoi.IdDocSalida = "PMT";
                    // Carries over the existing permit number so the modified permit keeps the
                    // same output document number.
                    permisoi.NroDocSalida = m_permiso.NroDocSalida;
                    permisoi.IdOrganizacion = Convert.ToInt32(ctlCodEntidad.Text);
                    permisoi.Observaciones = etapa.Observaciones;
                    // Date checks below mirror the create branch but read the quality through
                    // m_Persona.IdCalidad.
                    CalculaFechaPermanencia();

                    // Same rule as in the create branch: ESTUDIANTE, RELIGIOSO and FORMACION of
                    // tipo "T" depend on TramPre2. With an approved earlier application the bound
                    // is the later of ctlFecFin2 and dtFinaliza2; otherwise it is ctlFecFin2 plus
                    // the 60-day cap.
                    if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Tipo == "T")
                    {
                        if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "ESTUDIANTE" || Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "RELIGIOSO" || Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "FORMACION")
                        {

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


                    // Other tipo "T" qualities: the end date must not pass ctlFecFin2 and the day
                    // count must not exceed 60.
                    if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Tipo == "T" && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion != "ESTUDIANTE" && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion != "RELIGIOSO" && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion != "FORMACION")
                    {
                        if ((ctlFecFin.Value).Date > ctlFecFin2.Value.Date)
                        {
                            MessageBox.Show("No puede tener permiso de trabajo por más días de permanencia otorgados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;

                        }

                        if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Tipo == "T" && Convert.ToInt32(ctlDias.Text) > 60)
                        {
                            MessageBox.Show("No puede tener más de 60 días de permiso de trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Tipo == "T")
                        {
                            if ((ctlFecFin.Value).Date > ctlFecFin2.Value.Date)
                            {
                                MessageBox.Show("No puede tener permiso de trabajo por más días otorgados en su movimiento migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return;

                            }
                        }
                    }

                    /////// PERMISO DE TRABAJO RESIDENTE////////////
                    if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Tipo == "R")
                    {
                        // Residents with the three named descriptions are bounded by the first
                        // foreigner card's FechaVencRes, or by dtFinaliza2 when no card is listed.
                        if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "ESTUDIANTE" || Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "RELIGIOSO" || Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion == "FORMACION")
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

                    /////////// FIN PERMISO DE TRABAJO RESIDENTE///////

                    Globales.ServicioRemoto.EtapaTramiteInmModificar(etapa, m_etapaActual);
                    // PermisoModificar receives both the new values and the stored permit.
                    // m_permiso is not re-read afterwards, so it keeps the values from before this
                    // update.
                    Globales.ServicioRemoto.PermisoModificar(permisoi, m_permiso);

                    // This update path stamps the output document with m_fechaActual, not with the
                    // service's current date used when creating.
                    Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(permisoi.NumeroTramite, "PMT", permisoi.NroDocSalida, m_fechaActual.Date);
                    // The old organization link is removed before the new one is added, so saving
                    // with an unchanged organization still removes and re-adds the same link.
                    Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(m_permiso.IdOrganizacion), m_permiso.NumeroTramite);
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion((int)permisoi.IdOrganizacion, permisoi.NumeroTramite);

                    MessageBox.Show("Permiso Actualizado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception x)
            {
                // Every failure in the handler, including parse errors, lookups and partial saves,
                // is passed to SimException.LanzarError.
                SimException.LanzarError(x);
            }
        }

        /// <summary>
        /// Works out which kind of earlier approved application is the most recent one: the one
        /// looked up with nTipoSolVisa, with nTipoCambioCalMig or with nTipoCambioClaseVisa. It
        /// then hands off to sol_v, ccm or ccv. Each
        /// lookup's first element counts as "the latest", so this relies on the service returning
        /// the newest application first. Only an EstadoActual of "A" takes part in the choice.
        /// </summary>
        private void TramPre2()
        {
            // With no person loaded, nothing is looked up and tramipasadAprob keeps whatever value
            // it already had.
            if (m_Persona != null)
            {
                // Each lookup is by the person and one application-type field; the result lists
                // are kept in form fields, so they stay available after this method returns.
                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, nTipoSolVisa);
                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, nTipoCambioCalMig);
                m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, nTipoCambioClaseVisa);


                // A strict winner among all three heads hands off at once. For example, with
                // FechaHora values of 10, 7 and 7 for the three kinds, sol_v is called. With 10,
                // 10 and 7, no strict winner exists and the pair checks take over.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    // Comparisons use strict greater-than, so equal timestamps never pick a kind
                    // here.
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora && m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        sol_v(); return;
                    }
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        ccm(); return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        ccv(); return;
                    }
                }
                // The pairs are tried in this fixed order: nTipoSolVisa/nTipoCambioCalMig, then
                // nTipoSolVisa/nTipoCambioClaseVisa, then nTipoCambioCalMig/nTipoCambioClaseVisa. A
                // tie within a pair falls through to the single checks, where nTipoSolVisa beats
                // nTipoCambioCalMig and nTipoCambioCalMig beats nTipoCambioClaseVisa.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    // The first pair is compared only if both heads are approved. If the third
                    // kind is also approved and ties at the top with one of these, this pair may
                    // still decide.
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        sol_v(); return;
                    }
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    {
                        ccm(); return;
                    }
                }
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        sol_v(); return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    {
                        ccv(); return;
                    }
                }
                if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        ccm(); return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        ccv(); return;
                    }
                }


                // At most one kind is approved, or the ones approved tie: the first match in the
                // order nTipoSolVisa, nTipoCambioCalMig, nTipoCambioClaseVisa wins.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A")
                {
                    sol_v(); return;
                }
                if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    ccm(); return;
                }
                if (m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    ccv(); return;
                }
                // This is reached only when no list starts with an approved entry, so the test
                // holds in every case that gets here. Either all three lists are empty, or some
                // non-empty list starts with an entry whose EstadoActual is not "A".
                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0 || (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual != "A" || m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual != "A" || m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual != "A"))
                {
                    // This method itself writes only false to tramipasadAprob. After a hand-off to
                    // sol_v, ccm or ccv, the flag holds whatever value is set outside this method.
                    tramipasadAprob = false;
                }



            }
        }
    }

}
