/*
 * Loads an immigration request, links it to an approved visa application, displays the visa and
 * beneficiary data, and checks per-stage conditions before a stage can be approved.
 * CargarDatosAdicionales drives the load. CargarTramite reads the current request and sets control
 * states from the current stage. CargarTramiteOrigen then validates the origin visa request and
 * fills the visa tab. Finally the newest notification is shown. Results are shared through
 * instance fields: existe3 records whether the origin load succeeded, and validarEtapas reads it
 * together with the other fields when a stage is checked. CargarTramite dereferences
 * m_etapaActual, so that field must be set before the load runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using DateInterval = Microsoft.VisualBasic.DateInterval;


namespace Torbeto.Sim.Interfaz.Inm
{  
    public partial class FrmCambioConsuladoVisa : System.Windows.Forms.Form
    {
        /// <summary>
        /// Request type used in two places: the origin lookup in CargarTramiteOrigen, and the only
        /// case handled by CargarDatosAdicionales.
        /// </summary>
        private int m_tipoTramite  = 31;
        /// <summary>
        /// The origin request's IdTipoTramite must equal this value, otherwise CargarTramiteOrigen
        /// refuses the link.
        /// </summary>
        private int m_tipoTramiteVisa = 55;
        /// <summary>
        /// Holds the last notification returned for the request, whose number and date are shown on
        /// the form.
        /// </summary>
        private Notificacion m_notificacion                  = new Notificacion();
        /// <summary>
        /// Starts true and is reset to true whenever an origin request is loaded. It becomes false
        /// when CargarTramiteOrigen fails, and validarEtapas then rejects stages 12, 23, 33 and 34.
        /// </summary>
        private bool existe3 = true;
        private List<Notificacion> colNotificacion = new List<Notificacion>();
        private List<TramiteInm> v_listaTramite = new List<TramiteInm>();
        /// <summary>
        /// Request number passed to the constructor. The parameterless constructor sets it to null
        /// rather than keeping the empty-string initializer.
        /// </summary>
        private string numTramite = "";
        
        public  FrmCambioConsuladoVisa()
        {
            numTramite = null;
            InitializeComponent();
        }
        public FrmCambioConsuladoVisa(string numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }



        /// <summary>
        /// Used for stages 23 and 34. Passes only when a consulate change is stored for the
        /// request. On success it also disables the document group, the save button and the
        /// new-consulate field, so the approved consulate can no longer be edited.
        /// </summary>
        private bool ValidarConformidadDIR()
        {
            bool flag = false;
            // Reads from the service again instead of reusing the value loaded by CargarTramite,
            // so a consulate saved after the form loaded is seen.
            m_consulado = Globales.ServicioRemoto.CambioConsuladoLeer(tramiteInmActual.NumeroTramite, false);
            if (m_consulado == null)
            {
                MessageBox.Show("Es necesario Asignar Nuevo Consulado.  \r\nNo es Posible Aprobar Etapa ", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            grupoDocumento.Enabled = false;
            cmdGrabarConsulado.Enabled = false;
            ctlConsuladoNew.Enabled = false;

            flag = true;
            return flag;
        }

        /// <summary>
        /// Used for stages 33 and 34. Looks for the RREE oficio under three document types in turn,
        /// using the same fallback order as CargarTramite, and stops at the first one found.
        /// </summary>
        private bool ValidarOficioRREE()
        {
            bool flag = false;
            m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
            if (m_DocumentoOficios == null)
            {
                m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
            }
            if (m_DocumentoOficios == null)
            {
                m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
            }
            if (m_DocumentoOficios == null)
            {
                MessageBox.Show("Es necesario Registrar Oficio RR.EE.\r\nNo es Posible Aprobar Etapa ", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            flag = true;
            return flag;
        }

        /// <summary>
        /// Used for stage 12. A null list and an empty list get the same warning; the list is
        /// filled by CargarListaBeneficiariosVisa when an origin visa request loads.
        /// </summary>
        private bool ValidarAsociacionBeneficiario()
        {
            if (m_listaBeneficiariosVisa == null)
            {
                MessageBox.Show("El Tramite debe ser asociado a Tramite de Solicitud de Visa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (m_listaBeneficiariosVisa.Count == 0)
            {
                MessageBox.Show("El Tramite debe ser asociado a Tramite de Solicitud de Visa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds colConsulado from the cached dependency master. It keeps entries with Activo true
        /// and IdTipoDependencia 6, then sorts them by Nombre ascending. BuscarConsulado searches
        /// this list, so it must be filled first.
        /// </summary>
        private void LlenarMaestros()
        {
            try
            {
                colConsulado = new List<Dependencia>(Globales.DependenciaMaestro.Values);
                MemberMatch<Dependencia> matcherActivo = new MemberMatch<Dependencia>();
                matcherActivo.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                matcherActivo.FindClasses.Add(new FindClass("IdTipoDependencia", 6, TipoComparacion.Igual));
                // With TipoUnion.All a dependency must meet both conditions to be kept.
                matcherActivo.UnionType = TipoUnion.All;
                colConsulado = colConsulado.FindAll(new Predicate<Dependencia>(matcherActivo.Match));

                MemberComparer<Dependencia> comparerNombre = new MemberComparer<Dependencia>();
                comparerNombre.SortClasses.Add(new SortClass("Nombre", SortDirection.Ascending));
                colConsulado.Sort(comparerNombre);

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }


        /// <summary>
        /// Resolves a consulate code typed by the user against colConsulado. Surrounding spaces are
        /// trimmed, and an empty result clears the code tag and the name and returns false.
        /// </summary>
        private bool BuscarConsulado(string Consulado, TipoComparacion tipocomp)
        {
            Consulado = Consulado.Trim();
            if (Consulado != "")
            {
                MemberMatch<Dependencia> matchUsu = new MemberMatch<Dependencia>();
                // Pads short codes with spaces to three characters before matching Sigla, e.g.
                // "AB" becomes "AB ". PadRight never truncates, so longer codes are compared
                // unchanged. The comparison mode comes from the caller.
                matchUsu.FindClasses.Add(new FindClass("Sigla", Consulado.PadRight(3, ' '), tipocomp));
                Dependencia dep = colConsulado.Find(new Predicate<Dependencia>(matchUsu.Match));
                if (dep != null)
                {
                    // The first match stores its IdDependencia in the code box Tag and shows its
                    // Nombre.
                    ctlCodConsuladoNew.Tag = dep.IdDependencia;
                    ctlConsuladoNew.Text = dep.Nombre;
                    return true;
                }
                // No match clears the tag and the name, so no stale consulate stays selected.
                ctlCodConsuladoNew.Tag = "";
                ctlConsuladoNew.Text = "";
                return false;
            }
            else
            {
                ctlCodConsuladoNew.Tag = "";
                ctlConsuladoNew.Text = "";
                return false;
            }
        }


        /// <summary>
        /// Fills the beneficiary panel from m_persona and does nothing when it is null. The
        /// nationality is shown as "IdPais - Nacionalidad", and any Sexo other than "F" displays as
        /// Masculino. Exceptions, such as a missing master entry, go to SimException.LanzarError.
        /// </summary>
        private void CargarDatosPersona()
        {
            try
            {
                if (m_persona != null)
                {
                    ctlBenNombres.Text = m_persona.Nombre;
                    ctlBenApellidoPat.Text = m_persona.ApellidoPaterno;
                    ctlBenApellidoMat.Text = m_persona.ApellidoMaterno;
                    ctlBenNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais + " - " + Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                    ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToShortDateString();
                    ctlNumPasaporte.Text = (!string.IsNullOrEmpty(m_persona.UltimoPasaporte)) ? m_persona.UltimoPasaporte : "";
                    ctlSexo.Text = (m_persona.Sexo == "F") ? "Femenino" : "Masculino";
                    // Stores the migratory quality type of the person as text in m_tipoCalidad.
                    m_tipoCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo.ToString();
                    Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                    DateTime fecha;
                    // Uses the server date rather than the local clock, so the age matches the
                    // server's day.
                    DateTime hoy = Globales.ServicioRemoto.FechaActual().Date;
                    // The birth date is round-tripped through the short-date text just written.
                    // ToShortDateString and TryParse both use the current culture.
                    if (DateTime.TryParse(ctlBenFechaNac.Text, out fecha))
                    {
                        int edad = Funciones.CalcularEdad(fecha, hoy);
                        // Any age of zero or less is shown as "( 0 años )".
                        if (edad > 0)
                        {
                            ctlEdad.Text = "(" + edad.ToString() + " años )";
                        }
                        else
                        {
                            ctlEdad.Text = "( 0 años )";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }


        }

        /// <summary>
        /// Loads the beneficiaries of the visa request and binds them to personaBindingSource for
        /// display. If the service call throws, the field keeps its previous value and the error
        /// goes to SimException.LanzarError.
        /// </summary>
        private void CargarListaBeneficiariosVisa(string tramite)
        {
            try
            {
                m_listaBeneficiariosVisa = Globales.ServicioRemoto.PersonaListarPorNroTramiteVisaMultiple(tramite);
                personaBindingSource.DataSource = m_listaBeneficiariosVisa;

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }

        /// <summary>
        /// Loads the beneficiaries of the current request itself into m_listaBeneficiarios; nothing
        /// is bound to the UI here.
        /// </summary>
        private void CargarListaBeneficiarios(string tramite)
        {
            try
            {
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(tramite);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }

        /// <summary>
        /// Main load of the current request. An unknown number shows a message and returns false.
        /// Otherwise it reads the representative and guarantor, the RREE oficio (three-type
        /// fallback) and any stored consulate change. It then enables controls by stage id and
        /// state, and loads the beneficiaries last. Stages or states not listed leave the controls
        /// as they were.
        /// </summary>
        private bool CargarTramite(string numero)
        {

            try
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                if (tramiteInmActual != null)
                {
                    m_Agregado = Globales.ServicioRemoto.AgregadoLeer(tramiteInmActual.IdRepresentante);
                    m_Garante = Globales.ServicioRemoto.AgregadoLeer(tramiteInmActual.IdGarante);
                    m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
                    if (m_DocumentoOficios == null)
                    {
                        m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                    }
                    if (m_DocumentoOficios == null)
                    {
                        m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                    }
                    if (m_DocumentoOficios != null)
                    {
                        ctlInforme.Text = m_DocumentoOficios.NumeroDoc;
                        ctlFechaInforme.Text = Convert.ToDateTime(m_DocumentoOficios.FechaEnvio).ToShortDateString();
                    }

                    m_consulado = Globales.ServicioRemoto.CambioConsuladoLeer(tramiteInmActual.NumeroTramite, false);
                    if (m_consulado != null)
                    {
                        // Puts the stored requested consulate id into the new-consulate code box.
                        ctlCodConsuladoNew.Text = m_consulado.IdConsSolicitado;
                    }

                    // For stages 23 and 34, state "I" leaves only notification enabled among these
                    // controls, and state "F" disables all of them.
                    if (m_etapaActual.IdEtapa == 23 || m_etapaActual.IdEtapa == 34)
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            cmdOficio.Enabled = false;
                            cmdGrabarConsulado.Enabled = false;
                            ctlConsuladoNew.Enabled = false;
                            ctlCodConsuladoNew.Enabled = false;
                            ctlNotificar.Enabled = true;
                            cmdBuscarTramiteAnt.Enabled = false;
                        }
                        else if (m_etapaActual.Estado == "F")
                        {
                            cmdOficio.Enabled = false;
                            cmdGrabarConsulado.Enabled = false;
                            ctlConsuladoNew.Enabled = false;
                            ctlCodConsuladoNew.Enabled = false;
                            ctlNotificar.Enabled = false;
                            cmdBuscarTramiteAnt.Enabled = false;
                        }

                    }
                    // Stage 33 in state "I" opens all consulate and document editing. In state "F"
                    // the editing fields are locked, while ctlNotificar and cmdOficio keep their
                    // current state.
                    if (m_etapaActual.IdEtapa == 33)
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            ctlCodConsuladoNew.Enabled = true;
                            grupoDocumento.Enabled = true;
                            cmdGrabarConsulado.Enabled = true;
                            ctlConsuladoNew.Enabled = true;
                            ctlNotificar.Enabled = true;
                            cmdOficio.Enabled = true;
                        }
                        else if (m_etapaActual.Estado == "F")
                        {
                            grupoDocumento.Enabled = false;
                            cmdGrabarConsulado.Enabled = false;
                            ctlConsuladoNew.Enabled = false;
                            cmdBuscarTramiteAnt.Enabled = false;
                            ctlCodConsuladoNew.Enabled = false;
                        }
                    }
                    // Stage 12 in state "I" only allows searching for the origin visa request;
                    // consulate and document editing stay disabled.
                    if (m_etapaActual.IdEtapa == 12)
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            cmdBuscarTramiteAnt.Enabled = true;
                            grupoDocumento.Enabled = false;
                            cmdGrabarConsulado.Enabled = false;
                            ctlConsuladoNew.Enabled = false;
                        }
                        else if (m_etapaActual.Estado == "F")
                        {
                            grupoDocumento.Enabled = false;
                            cmdGrabarConsulado.Enabled = false;
                            ctlConsuladoNew.Enabled = false;
                            cmdBuscarTramiteAnt.Enabled = false;
                        }
                    }
                    CargarListaBeneficiarios(tramiteInmActual.NumeroTramite);
                    return true;
                }
                MessageBox.Show("Expediente no encontrado", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Validates the origin visa request and fills the visa tab. Checks run in order: the
        /// request exists, its type is m_tipoTramiteVisa, its area is not "MPA", its state is "A",
        /// and the consulate-change limit. Most rejections clear the origin number and type boxes
        /// and return false. On success it shows the visa data, organization, resolution,
        /// beneficiaries and first person.
        /// </summary>
        private bool CargarTramiteOrigen(string numero)
        {
            try
            {
                List<TramiteInm> lista = new List<TramiteInm>();

                m_tramiteInmVisa = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                if (m_tramiteInmVisa != null)
                {
                    // Counts requests of type m_tipoTramite that already have this visa request as
                    // their origin. The result is used later by the consulate-change limit.
                    lista = Globales.ServicioRemoto.TramiteInmListarporTramiteOrigenTipoTramite(m_tramiteInmVisa.NumeroTramite, m_tipoTramite);
                    if (m_tramiteInmVisa.IdTipoTramite != m_tipoTramiteVisa)
                    {
                        MessageBox.Show("El tramite ingresado no es un Tramite de Solicitud de Visa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // Trim lets a space-padded area code still match; the comparison with "MPA" is
                    // exact and case-sensitive.
                    if (m_tramiteInmVisa.IdAreaActual.Trim() == "MPA")
                    {
                        TabCambioConsulado.SelectedIndex = 0;
                        MessageBox.Show("El Tramite de Solicitud de Visa: " + m_tramiteInmVisa.NumeroTramite + " aun no a sido recibido \r\n por la Secretaria de Inmigración.", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlTramiteAnt.Text = "";
                        ctlIpoTramite.Text = "";
                        ctlTramiteAnt.Focus();
                        return false;
                    }

                    // Only states D, E, P, B and N get a specific message. Any other state except
                    // "A" is rejected silently by the next check.
                    switch (m_tramiteInmVisa.EstadoActual)
                    {
                        case "D":
                            MessageBox.Show("El Trámite de Solicitud de Visa: " + m_tramiteInmVisa.NumeroTramite + " Se encuentra Denegado, no es posible Asociar.", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "E":
                            MessageBox.Show("El Trámite de Solicitud de Visa: " + m_tramiteInmVisa.NumeroTramite + " Se encuentra Desistido, no es posible Asociar.", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "P":
                            MessageBox.Show("El Trámite de Solicitud de Visa: " + m_tramiteInmVisa.NumeroTramite + " No ha sido Aprobado, no es posible Asociar.", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "B":
                            MessageBox.Show("El Trámite de Solicitud de Visa: " + m_tramiteInmVisa.NumeroTramite + " Se encuentra como Abandono, no es posible Asociar.", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "N":
                            MessageBox.Show("El Trámite de Solicitud de Visa: " + m_tramiteInmVisa.NumeroTramite + " Se encuentra como No Presentada, no es posible Asociar.", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    // This single check rejects every state other than "A", whether or not a
                    // message was shown above.
                    if (m_tramiteInmVisa.EstadoActual != "A")
                    {
                        ctlTramiteAnt.Text = "";
                        ctlIpoTramite.Text = "";
                        ctlTramiteAnt.Focus();
                        return false;
                    }

                    //Verificar que ah solicitado mas de un cambio de consulado
                    if (tramiteInmActual.EstadoActual != "A" && lista.Count >= 1)
                    {
                        // Rejects only when the current request is not in state "A" and at least
                        // one linked request exists. For example, a count of 1 with the current
                        // state "I" is rejected, while a current request in "A" passes whatever
                        // the count.
                        MessageBox.Show("Solo se puede solicitar un cambio de consulado por cada solicitud de visa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlTramiteAnt.Text = "";
                        ctlIpoTramite.Text = "";
                        return false;
                    }

                    // Cargando datos de la solicitud de Visa

                    m_visa = Globales.ServicioRemoto.VisaLeer(m_tramiteInmVisa.NumeroTramite, false);
                    // When no visa is found, all visa fields are skipped but loading continues.
                    if (m_visa != null)
                    {
                        DateTime valorfecha = Convert.ToDateTime(m_visa.FechaAprobacion);
                        valorfecha = valorfecha.AddDays(90);

                        List<MotivoVisaCalidad> dtmotivo = new List<MotivoVisaCalidad>();
                        dtmotivo = Globales.ServicioRemoto.MotivoVisaCalidadListar(m_visa.IdCalSolicitada, m_visa.IdMotivoVisa);
                        // With no matching motive the fields are cleared and a notice is shown,
                        // but loading is not stopped. Otherwise only the first match is displayed.
                        if (dtmotivo.Count == 0)
                        {
                            ctlCodMotVisa.Text = "";
                            ctlCodMotVisa.Tag = "";
                            ctlMotVisa.Text = "";
                            MessageBox.Show("Actualize la Calidad Migratoria ò el Motivo, Verifique", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        else
                        {
                            ctlCodMotVisa.Text = dtmotivo[0].IdMotivoVisa.ToString();
                            ctlCodMotVisa.Tag = dtmotivo[0].IdMotivoVisa.ToString();
                            ctlMotVisa.Text = dtmotivo[0].Descripcion;
                        }

                        // Consulate and quality names come from the cached masters, keyed by the
                        // ids on the visa.
                        ctlCodConsulado.Text = Globales.DependenciaMaestro[m_visa.IdConsulado].Sigla;
                        ctlConsulado.Text = Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre;
                        ctlCodCalMigratoria.Text = Globales.CalidadMigratoriaMaestro[m_visa.IdCalSolicitada].Sigla;
                        ctlCalMigratoria.Text = Globales.CalidadMigratoriaMaestro[m_visa.IdCalSolicitada].Descripcion;
                        // Clase "T" selects index 0 and any other value selects 1. Grupal false
                        // selects 0 and true selects 1.
                        cbClaseVisa.SelectedIndex = (m_visa.Clase == "T" ? 0 : 1);
                        cbTipoVisa.SelectedIndex = (m_visa.Grupal == false ? 0 : 1);
                        // Counts whole days between the start and end of validity, both truncated
                        // to the date. An end 30 days after the start shows 30.
                        ctlDuracionVisa.Text = Convert.ToString(DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_visa.FechaInicioVigencia).Date, Convert.ToDateTime(m_visa.FechaFinVigencia).Date));
                        // A TipoTiempo other than D, M or A leaves ctltiempo unchanged.
                        switch (m_visa.TipoTiempo)
                        {
                            case "D":
                                ctltiempo.Text = "Dias";
                                break;
                            case "M":
                                ctltiempo.Text = "Meses";
                                break;
                            case "A":
                                ctltiempo.Text = "Años";
                                break;
                        }
                        // Approval and expiry dates are shown only when an approval date exists.
                        if (m_visa.FechaAprobacion.HasValue)
                        {
                            ctlFechaApro.Text = Convert.ToDateTime(m_visa.FechaAprobacion).Date.ToShortDateString();
                            ctlFechaVenci.Text = Convert.ToDateTime(m_visa.FechaVencimiento).Date.ToShortDateString();
                        }


                    }
                    // Fin solicitud de Visa

                    ctlTramiteAnt.Text = m_tramiteInmVisa.NumeroTramite;
                    // The origin number and type are shown only after every check above has
                    // passed.
                    ctlIpoTramite.Text = m_tramiteInmVisa.DescTipoTramite;
                    // The organization name is fetched from the service only when the visa request
                    // has an organization id.
                    if (m_tramiteInmVisa.IdOrganizacion != null)
                    {
                        ctlCodEntidad.Text = m_tramiteInmVisa.IdOrganizacion.ToString();
                        ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramiteInmVisa.IdOrganizacion)).Nombre;
                    }
                    // Looks for a resolution under five document types in turn, and the first
                    // found wins. Finding one disables cmdResolucion; finding none leaves the
                    // button as it was.
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInmVisa.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInmVisa.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInmVisa.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInmVisa.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInmVisa.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    }
                    if (m_DocumentoResolucion != null)
                    {
                        ctlNumResDir.Text = m_DocumentoResolucion.NumeroDoc;
                        cmdResolucion.Enabled = false;
                    }

                    // The first beneficiary becomes m_persona. With an empty list the previous
                    // m_persona stays and is what CargarDatosPersona shows.
                    CargarListaBeneficiariosVisa(m_tramiteInmVisa.NumeroTramite);
                    if (m_listaBeneficiariosVisa.Count > 0)
                    {
                        m_persona = m_listaBeneficiariosVisa[0];
                    }
                    CargarDatosPersona();
                }
                else
                {
                    MessageBox.Show("Expediente no encontrado", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }


        /// <summary>
        /// Only type 31 is handled; any other value does nothing. It reloads the current request,
        /// loads its origin visa request when one is set, then shows the newest notification. When
        /// the origin fails to load, existe3 is set to false and the method returns before
        /// notifications are read. With no origin number, existe3 keeps its earlier value.
        /// </summary>
        private void CargarDatosAdicionales(int TipoTra)
        {
            bool esCorrecto;

            switch (TipoTra)
            {

                case 31:
                    if (tramiteInmActual != null)
                    {
                        CargarTramite(tramiteInmActual.NumeroTramite);
                    }
                    // This dereferences tramiteInmActual outside the null check above, so the
                    // request must already be loaded.
                    if (tramiteInmActual.NumeroTramiteOrigen != null)
                    {
                        existe3 = true;
                        esCorrecto = true;
                        esCorrecto = CargarTramiteOrigen(tramiteInmActual.NumeroTramiteOrigen);
                        if (esCorrecto == false)
                        {
                            existe3 = false;
                            return;
                        }
                    }
                    colNotificacion = Globales.ServicioRemoto.NotificacionListarPorNroTramite(tramiteInmActual.NumeroTramite);
                    if (colNotificacion.Count != 0)
                    {
                        // Count minus one picks the last notification in the order the service
                        // returns, e.g. index 2 of 3.
                        m_notificacion = colNotificacion[int.Parse(colNotificacion.Count.ToString()) - 1];
                        ctlNotificacion.Text = m_notificacion.NumeroNot.ToString();
                        ctlFechaNotificacion.Text = m_notificacion.FechaHoraEmision.ToShortDateString();
                    }

                    break;
            }

        }

        /// <summary>
        /// Re-reads the current request and recomputes its stage through userEtapas1. m_etapaActual
        /// is updated before the loaded handler runs and the request state display is refreshed.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            userTramite1_TramiteCargado(userTramite1, tramiteInmActual);
            userTramite1.ActualilizarEstadoTramite();
        }

        /// <summary>
        /// Stage gate checked before approval; stage ids not listed pass. Each listed stage first
        /// requires existe3. Stage 34 checks the oficio before conformity, so the controls that
        /// ValidarConformidadDIR locks are locked only once the oficio exists.
        /// </summary>
        private bool validarEtapas(EtapaTramiteInm Etapa)
        {
            switch (Etapa.IdEtapa)
            {
                case 12:
                    if (existe3 == false) { 
                        return false; 
                    }
                    if (!ValidarAsociacionBeneficiario())
                    {
                        return false;
                    }
                    break;
                case 23:
                    if (existe3 == false) { 
                        return false; 
                    }
                    if (!ValidarConformidadDIR())
                    {
                        return false;
                    }
                    break;
                case 33:
                    if (existe3 == false) { 
                        return false; 
                    }
                    if (!ValidarOficioRREE())
                    {
                        return false;
                    }
                    break;
                case 34:
                    if (existe3 == false) { 
                        return false; 
                    }
                    if (!ValidarOficioRREE())
                    {
                        return false;
                    }
                    if (!ValidarConformidadDIR())
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }


        /// <summary>
        /// Toggles four containers together. In WinForms a disabled container also disables its
        /// child controls.
        /// </summary>
        private void ActivarControles(bool estado)
        {

            grupoDocumento.Enabled = estado;
            grupoDatosVisa.Enabled = estado;
            grupoVisa.Enabled = estado;
            panel1.Enabled = estado;
        }

    }
}
