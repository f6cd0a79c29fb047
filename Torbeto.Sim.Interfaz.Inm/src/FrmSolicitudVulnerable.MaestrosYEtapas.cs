/*
 * Fills a vulnerable-person request form with one beneficiary's data, fills its lookup combos from
 * the global master tables, and runs the buttons that move the request through its stages.
 * CargarMaestros binds filtered, sorted copies of each master to the combos, and binds labels and
 * textboxes to the same lists so they follow the selected row. CargarDatosBeneficiario then picks
 * combo entries by id, which relies on the DataSource and ValueMember set by CargarMaestros. The
 * click handlers share the fields solicitudVulnerabilidad, etapaActual and personaVuln. After
 * calling the remote service, most of them re-read the request by configured dependency and
 * request number and refresh the stage with CargarEtapaActual.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Gma.QrCodeNet.Encoding;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudVulnerable : Form
    {
        /// <summary>
        /// Copies a PersonaVulnerable into the beneficiary and legal-representative controls, then
        /// keeps the object in personaVuln for the result dialog opened by cmdRegistrarEtapa_Click.
        /// </summary>
        private void CargarDatosBeneficiario(PersonaVulnerable personaVulnerable)
        {
            txtBenNombres.Text = personaVulnerable.sNombres;
            txtBenPaterno.Text = personaVulnerable.sApellidoPaterno;
            txtBenMaterno.Text = personaVulnerable.sApellidoMaterno;
            // The date is written in day/month/year form, so a birth date of 5 March 1990 shows as
            // 05/03/1990.
            txtBenFechaNacimiento.Text = personaVulnerable.dFechaNacimiento.ToString("dd/MM/yyyy");
            // Only "M" maps to MASCULINO; any other code, including null, shows FEMENINO.
            cmbBenSexo.Text = personaVulnerable.sSexo == "M" ? "MASCULINO" : "FEMENINO";
            txtBenNumPasaporte.Text = personaVulnerable.sNroDocumento;
            txtBenTipDoc.Text = personaVulnerable.sIdTipoDocumento;
            // Age is measured against the current clock through Funciones.CalcularEdad and
            // suffixed with " años", e.g. "34 años".
            lblBenEdad.Text = Funciones.CalcularEdad(personaVulnerable.dFechaNacimiento, DateTime.Now).ToString() + " años";
            // A null country id selects the "NNN" entry instead of leaving the previous selection;
            // the birth-country and representative-nationality combos below do the same.
            cmbBenCodNacionalidad.SelectedValue = personaVulnerable.sIdPaisNacionalidad == null ? "NNN" : personaVulnerable.sIdPaisNacionalidad;
            cmbBenCodPaisNacimiento.SelectedValue = personaVulnerable.sIdPaisNacimiento == null ? "NNN" : personaVulnerable.sIdPaisNacimiento;
            cmbUbigeoDomicilio.SelectedValue = personaVulnerable == null ? "0" : personaVulnerable.sIdUbigeoDomicilio;
            txtBenDireccion.Text = personaVulnerable == null ? "" : personaVulnerable.sDomicilio;
            txtBenEmail.Text = personaVulnerable.sEmail;
            txtBenTelefono.Text = personaVulnerable == null ? "" : personaVulnerable.sTelefono;
            txtBenCodCiudadNac.Text = personaVulnerable.sCiudadNatal;
            txtBenPaternoRep.Text = personaVulnerable.sApePaternoRepresentanteLegal;
            txtBenMaternoRep.Text = personaVulnerable.sApeMaternoRepresentanteLegal;
            txtBenNombreRep.Text = personaVulnerable.sNombresRepresentanteLegal;
            txtBenTelefonoRep.Text = personaVulnerable.sTelefonoRepresentanteLegal;
            txtBenEmailRep.Text = personaVulnerable.sCorreoRepresentanteLegal;
            txtBenNumeroRep.Text = personaVulnerable.sNroDocRepresentanteLegal;
            txtTipoDocRep.Text = personaVulnerable.sIdTipoDocRepresentanteLegal;
            cmbRepCodNacionalidad.SelectedValue = personaVulnerable.sIdPaisNacionalidadRepresentanteLegal == null ? "NNN" : personaVulnerable.sIdPaisNacionalidadRepresentanteLegal;
            // With no relation type the parentage textbox keeps whatever text it already had.
            if (personaVulnerable.sIdTipoRelacionRepresentanteLegal != null)
            {
                string tipoParentesco = "";
                // "1" shows PADRE, "2" shows MADRE, and every other non-null code shows TUTOR.
                switch (personaVulnerable.sIdTipoRelacionRepresentanteLegal)
                {
                    case "1":
                        tipoParentesco = "PADRE";
                        break;
                    case "2":
                        tipoParentesco = "MADRE";
                        break;
                    default:
                        tipoParentesco = "TUTOR";
                        break;
                }
                txtTipoParentesco.Text = tipoParentesco;
            }

            // These assignments set the domicile, phone and email controls a second time, now
            // straight from the object without the null fallbacks used above.
            cmbUbigeoDomicilio.SelectedValue = personaVulnerable.sIdUbigeoDomicilio;
            txtBenDireccion.Text = personaVulnerable.sDomicilio;
            txtBenTelefono.Text = personaVulnerable.sTelefono;
            txtBenEmail.Text = personaVulnerable.sEmail;
            cmbBenCodReligion.SelectedValue = personaVulnerable.sIdReligion;
            txtBenCodProfesion2.SelectedValue = personaVulnerable.sIdProfesionOcupacion;
            txtBenCiudad.Text = personaVulnerable.sCiudadNatal;
            cmbBenCodEstadoCivil.SelectedValue = personaVulnerable.sIdEstadoCivil;
            // Looks the religion up in the master by the person's id and stores it in m_religion,
            // whose description then overrides the combo's displayed text.
            m_religion = Globales.ReligionMaestro[personaVulnerable.sIdReligion];
            cmbBenCodReligion.Text = m_religion.Descripcion;
            cmbBenCodOjos.SelectedValue = personaVulnerable.nIdColorOjos;
            txtBenEstatura.Text = personaVulnerable.nEstatura.ToString();
            // The eye colour is resolved through the same fisonomy master that CargarMaestros
            // filters. The combo shows its Siglas and txtBenOjos shows its long description.
            m_ColorOjos = Globales.FisonomiaMaestro[personaVulnerable.nIdColorOjos];
            cmbBenCodOjos.Text = m_ColorOjos.Siglas;
            txtBenOjos.Text = m_ColorOjos.Descripcion;
            personaVuln = personaVulnerable;
        }

        /// <summary>
        /// Each master section follows the same steps: copy the global values into a list, keep the
        /// Activo entries, sort by id, and bind the result to a combo.
        /// </summary>
        private void CargarMaestros()
        {
            #region Carga de Maestros

            m_colProfesion = new List<Profesion>(Globales.ProfesionMaestro.Values);
            m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
            m_colCabellos = new List<Fisonomia>(Globales.FisonomiaMaestro.Values);
            // Both fields start as the same list, but FindAll below returns new lists, so
            // m_colCabellos still holds every fisonomy entry after m_colOjos is filtered.
            m_colOjos = m_colCabellos;
            m_colEstadoCivil = new List<EstadoCivil>(Globales.EstadoCivilMaestro.Values);
            m_colDepartamentoNacimiento = new List<Ubigeo>(Globales.UbigeoMaestro.Values);
            m_colUbigeoDomicilio = new List<Ubigeo>(Globales.DistritoMaestro.Values);
            m_colReligion = new List<Religion>(Globales.ReligionMaestro.Values);

            #region Estado Civil

            MemberMatch<EstadoCivil> memberMatchED = new MemberMatch<EstadoCivil>();
            memberMatchED.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            m_colEstadoCivil = m_colEstadoCivil.FindAll(memberMatchED.Match);

            MemberComparer<EstadoCivil> m_ComparerED = new MemberComparer<EstadoCivil>();
            m_ComparerED.SortClasses.Add(new SortClass("IdEstadoCivil", SortDirection.Ascending));
            m_colEstadoCivil.Sort(m_ComparerED);

            cmbBenCodEstadoCivil.DataSource = m_colEstadoCivil;
            cmbBenCodEstadoCivil.ValueMember = "IdEstadoCivil";
            cmbBenCodEstadoCivil.DisplayMember = "IdEstadoCivil";
            // The label is bound to the same list object as the combo, so both share one
            // CurrencyManager on the form. Choosing a marital status moves the label to that row's
            // Descripcion.
            this.lblEstadoCivil.DataBindings.Add(new Binding("Text", this.cmbBenCodEstadoCivil.DataSource, "Descripcion"));

            #endregion Estado Civil

            #region Profesión

            MemberMatch<Profesion> memberMatch = new MemberMatch<Profesion>();
            memberMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            m_colProfesion = m_colProfesion.FindAll(memberMatch.Match);

            MemberComparer<Profesion> m_Comparer = new MemberComparer<Profesion>();
            m_Comparer.SortClasses.Add(new SortClass("IdProfesion", SortDirection.Ascending));
            m_colProfesion.Sort(m_Comparer);

            txtBenCodProfesion2.DataSource = m_colProfesion;
            txtBenCodProfesion2.ValueMember = "IdProfesion";
            txtBenCodProfesion2.DisplayMember = "Descripcion";

            #endregion Profesión

            #region Tipos de Nacionalidad

            MemberMatch<Pais> paisMatch = new MemberMatch<Pais>();
            paisMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            paisMatch.UnionType = TipoUnion.All;

            m_colPaises = m_colPaises.FindAll(paisMatch.Match);

            MemberComparer<Pais> paisComparer = new MemberComparer<Pais>();
            paisComparer.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));
            m_colPaises.Sort(paisComparer);

            // Separate copies give the birth-country and representative-nationality combos their
            // own CurrencyManager. With one shared list, choosing a country in one combo would
            // move the other two and their bound textboxes.
            List<Pais> m_colPaisesNac = new List<Pais>(m_colPaises);
            List<Pais> m_colPaisesNac2 = new List<Pais>(m_colPaises);

            cmbBenCodNacionalidad.DataSource = m_colPaises;
            cmbBenCodNacionalidad.ValueMember = "IdPais";
            cmbBenCodNacionalidad.DisplayMember = "IdPais";

            // Nationality text follows cmbBenCodNacionalidad's position in m_colPaises. The
            // representative binding below follows m_colPaisesNac2 instead.
            this.txtBenNacionalidad.DataBindings.Add(new Binding("Text", this.cmbBenCodNacionalidad.DataSource, "Nacionalidad"));

            cmbRepCodNacionalidad.DataSource = m_colPaisesNac2;
            cmbRepCodNacionalidad.ValueMember = "IdPais";
            cmbRepCodNacionalidad.DisplayMember = "IdPais";

            this.txtRepNacionalidad.DataBindings.Add(new Binding("Text", this.cmbRepCodNacionalidad.DataSource, "Nacionalidad"));

            cmbBenCodPaisNacimiento.DataSource = m_colPaisesNac;
            cmbBenCodPaisNacimiento.ValueMember = "IdPais";
            cmbBenCodPaisNacimiento.DisplayMember = "IdPais";
            // The birth-country textbox shows the country's Nombre, while the two nationality
            // textboxes show its Nacionalidad.
            this.txtBenPaisNacimiento.DataBindings.Add(new Binding("Text", this.cmbBenCodPaisNacimiento.DataSource, "Nombre"));
            #endregion Tipos de Nacionalidad

            #region Tipo de Cabello y Ojos
            // Eye colours are filtered in two passes with one matcher. The first pass drops
            // entries whose Tipo is "1" or "0", and the second keeps only active ones.
            MemberMatch<Fisonomia> fisonomiaMatch = new MemberMatch<Fisonomia>();
            fisonomiaMatch.FindClasses.Add(new FindClass("Tipo", "1", TipoComparacion.Diferente));
            fisonomiaMatch.FindClasses.Add(new FindClass("Tipo", "0", TipoComparacion.Diferente));
            m_colOjos = m_colOjos.FindAll(fisonomiaMatch.Match);
            // Clearing the conditions before adding Activo keeps the second FindAll from applying
            // the Tipo conditions again.
            fisonomiaMatch.FindClasses.Clear();
            fisonomiaMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            m_colOjos = m_colOjos.FindAll(fisonomiaMatch.Match);

            MemberComparer<Fisonomia> fisonomiaComparer = new MemberComparer<Fisonomia>();
            fisonomiaComparer.SortClasses.Add(new SortClass("Siglas", SortDirection.Ascending));
            m_colOjos.Sort(fisonomiaComparer);

            cmbBenCodOjos.DataSource = m_colOjos;

            // The value is IdFisonomia, the same key CargarDatosBeneficiario uses as nIdColorOjos
            // for both the combo and the master lookup.
            cmbBenCodOjos.ValueMember = "IdFisonomia";

            cmbBenCodOjos.DisplayMember = "Siglas";

            #endregion Tipo de Cabello y Ojos

            #region Religión

            MemberMatch<Religion> m_Match = new MemberMatch<Religion>();
            m_Match.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            m_colReligion = m_colReligion.FindAll(m_Match.Match);
            MemberComparer<Religion> religionComparer = new MemberComparer<Religion>();
            religionComparer.SortClasses.Add(new SortClass("IdReligion", SortDirection.Ascending));
            m_colReligion.Sort(religionComparer);

            cmbBenCodReligion.DataSource = m_colReligion;
            cmbBenCodReligion.ValueMember = "IdReligion";
            cmbBenCodReligion.DisplayMember = "Descripcion";

            #endregion Religión

            #region Ciudad de Nacimiento

            // Keeps ubigeo rows that are active and of type "Departamento", sorted by IdUbigeo, in
            // m_colDepartamentoNacimiento.
            MemberMatch<Ubigeo> ubigeoNMatch = new MemberMatch<Ubigeo>();
            ubigeoNMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            ubigeoNMatch.FindClasses.Add(new FindClass("Tipo", "Departamento", TipoComparacion.Igual));
            ubigeoNMatch.UnionType = TipoUnion.All;

            m_colDepartamentoNacimiento = m_colDepartamentoNacimiento.FindAll(ubigeoNMatch.Match);

            MemberComparer<Ubigeo> ubigeoNComparer = new MemberComparer<Ubigeo>();
            ubigeoNComparer.SortClasses.Add(new SortClass("IdUbigeo", SortDirection.Ascending));
            m_colDepartamentoNacimiento.Sort(ubigeoNComparer);

            #endregion Ciudad de Nacimiento

            #region Ciudad Domicilio

            MemberMatch<Ubigeo> ubigeoDMatch = new MemberMatch<Ubigeo>();
            ubigeoDMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));

            // The domicile list comes from DistritoMaestro and is filtered only on Activo.
            m_colUbigeoDomicilio = m_colUbigeoDomicilio.FindAll(ubigeoDMatch.Match);

            MemberComparer<Ubigeo> ubigeoDComparer = new MemberComparer<Ubigeo>();
            ubigeoDComparer.SortClasses.Add(new SortClass("IdUbigeo", SortDirection.Ascending));
            m_colUbigeoDomicilio.Sort(ubigeoDComparer);

            cmbUbigeoDomicilio.DataSource = m_colUbigeoDomicilio;
            cmbUbigeoDomicilio.DisplayMember = "IdUbigeo";
            cmbUbigeoDomicilio.DisplayMember2 = "Nombre";
            cmbUbigeoDomicilio.ValueMember = "IdUbigeo";
            // Binding to the combo's list shows the selected district's Nombre next to its id.
            this.txtUbigeoDomicilioDescripcion.DataBindings.Add(new Binding("Text", this.cmbUbigeoDomicilio.DataSource, "Nombre"));

            #endregion Ciudad Domicilio

            #endregion Carga de Maestros
        }

        /// <summary>
        /// Opens the result dialog for the request, either directly for one procedure type or after
        /// stage checks. Each path re-reads the request from the service so the form shows what the
        /// dialog saved.
        /// </summary>
        private void cmdRegistrarEtapa_Click(object sender, EventArgs e)
        {
            if (solicitudVulnerabilidad.nIdTipoTramite == 57) //SI ES POR TRAMITE IRREGULAR
            {
                FrmResultadoPersonaVulnerable m_Form = new FrmResultadoPersonaVulnerable(personaVuln, solicitudVulnerabilidad);

                m_Form.ShowDialog();
                // The request is re-read by configured dependency and number. When no row comes
                // back, the form keeps its old request and screens.
                var respuesta = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable { sDependencia = Globales.DependenciaConfigurada, sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud });

                if (respuesta.Count > 0)
                {                    
                    solicitudVulnerabilidad = respuesta[0];
                    CargarEtapaActual();
                    cargarDatosSolicitud();
                }
            }
            else
            {
                if (MessageBox.Show("¿ Estás seguro que desea iniciar con la validación de datos ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    EtapaTipoTramite etapaSiguiente = new EtapaTipoTramite();
                    if (etapaActual != null)
                    {
                        // The next stage for the Refugio procedure type is fetched for any loaded
                        // stage, though only the first branch below uses it.
                        etapaSiguiente = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente((int)TipoTramiteIMN.Refugio, etapaActual.IdEtapa);

                        // A finished ("F") registration stage means the next stage has not been
                        // opened yet, so it is registered before the dialog is shown.
                        if (etapaActual.Estado == "F" && etapaActual.IdEtapa == (int)EnumEtapas.REGISTRO_PERSONA_VULNERABLE_ACOGIMIENTO_REFUGIO)
                        {
                            // The state passed is the first letter of the enum name, "Iniciada"
                            // becoming "I". Guarantor and representative carry over from the
                            // current stage, and the current stage id is passed along with them.
                            EtapaTramiteInm etapaT = new EtapaTramiteInm(solicitudVulnerabilidad.sNumeroSolicitud, etapaSiguiente.IdEtapa, Globales.DependenciaConfigurada, null, EnumEstadoEtapaInm.Iniciada.ToString().Substring(0, 1), etapaActual.IdGarante, etapaActual.IdRepresentante, null, etapaActual.IdEtapa, "", true);
                            Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapaT);

                            // The stage is reloaded before the dialog so etapaActual already
                            // points at the stage just registered.
                            CargarEtapaActual();

                                FrmResultadoPersonaVulnerable m_Form = new FrmResultadoPersonaVulnerable(personaVuln, solicitudVulnerabilidad);
                                m_Form.ShowDialog();

                                var respuesta = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable { sDependencia = Globales.DependenciaConfigurada, sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud });
                                if (respuesta.Count > 0)
                                {
                                    solicitudVulnerabilidad = respuesta[0];
                                    CargarEtapaActual();
                                    cargarDatosSolicitud();
                                }
                        }
                        else if (etapaActual.Estado == EnumEstadoEtapaInm.Iniciada.ToString().Substring(0, 1) && etapaActual.IdEtapa == (int)EnumEtapas.ACOGIMIENTO_REFUGIO_PERSONA_VULNERABLE)
                        {
                                FrmResultadoPersonaVulnerable m_Form = new FrmResultadoPersonaVulnerable(personaVuln, solicitudVulnerabilidad);
                                m_Form.ShowDialog();
                                // Here the stage is refreshed before the request is re-read, and
                                // only the request data is reloaded when a row comes back.
                                CargarEtapaActual();

                                var respuesta = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable { sDependencia = Globales.DependenciaConfigurada, sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud });
                                if (respuesta.Count > 0)
                                {                                   
                                    solicitudVulnerabilidad = respuesta[0];
                                    cargarDatosSolicitud();
                                }
                        }
                        else
                        {
                            MessageBox.Show("La etapa no fue cargada correctamente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("La etapa no fue cargada correctamente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }                     
        }

        /// <summary>
        /// Moves the acogimiento stage on in two clicks. The first finalizes the initiated stage. A
        /// later click, with the stage finished and the request still in state "R" (first letter of
        /// REGISTRADO), sets the request to "V" (first letter of VULNERABLE).
        /// </summary>
        private void cmdAprobarEtapa_Click(object sender, EventArgs e)
        {
            if (etapaActual.Estado == EnumEstadoEtapaInm.Iniciada.ToString().Substring(0, 1) && etapaActual.IdEtapa == (int)EnumEtapas.ACOGIMIENTO_REFUGIO_PERSONA_VULNERABLE)
            {
                // Only an initiated acogimiento stage is finalized. Any other stage and state
                // leaves the service untouched but still refreshes the form below.
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
            }
            else if (etapaActual.Estado == "F" && etapaActual.IdEtapa == (int)EnumEtapas.ACOGIMIENTO_REFUGIO_PERSONA_VULNERABLE && solicitudVulnerabilidad.sIdEstadoSolicitud == EnumEstadoSolicitud.REGISTRADO.ToString().Substring(0, 1))
            {
                Globales.ServicioRemoto.ActualizarEstadoSolicitud(solicitudVulnerabilidad.sNumeroSolicitud, EnumEstadoSolicitud.VULNERABLE.ToString().Substring(0, 1));
            }

            CargarEtapaActual();

            // Takes the first request returned for this dependency and number as the current one.
            var respuesta = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable { sDependencia = Globales.DependenciaConfigurada, sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud });
            solicitudVulnerabilidad = respuesta[0];
        }

        /// <summary>
        /// Saves the observation text onto the selected stage through the service. It passes
        /// etapaSeleccionadoCopy alongside the edited stage.
        /// </summary>
        private void btnObservacion_Click(object sender, EventArgs e)
        {
            // Only an empty box is rejected; text made only of spaces has a nonzero length and is
            // saved.
            if (txtSolObservacionesEtapa.Text.Length == 0)
            {
                MessageBox.Show("Debe agregar una observación para la etapa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                etapaSeleccionado.Observaciones = txtSolObservacionesEtapa.Text;
                Globales.ServicioRemoto.EtapaTramiteInmModificar(etapaSeleccionado, etapaSeleccionadoCopy);
                MessageBox.Show("Se agrego correctamente la observación a la etapa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Creates the linked procedure for this request through the admission form, but only for
        /// operators holding the EDITAR_VULNERA_EXTR_INM permission.
        /// </summary>
        private void btnIniciarTramite_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_VULNERA_EXTR_INM", false, true))
            {
                List<PersonaVulnerable> listaPersonaVulnerable = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable);

                // The admission form opens for the first person listed under the request's
                // nIdPersonaSolicitudVulnerable, using the request's own dependency. It is shown
                // modally with this form as owner.
                FrmExpedienteAdmisionInmR2 m_frmExp = new FrmExpedienteAdmisionInmR2(listaPersonaVulnerable[0].uIdPersona, solicitudVulnerabilidad.sIdDependencia, solicitudVulnerabilidad);
                m_frmExp.ShowDialog(this);

                // After the admission form closes, the request is re-read to learn whether a
                // procedure number was linked to it.
                var respuesta = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable { sDependencia = Globales.DependenciaConfigurada, sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud });
                solicitudVulnerabilidad = respuesta[0];
                CargarEtapaActual();

                // A linked procedure number moves the tab control to its third tab (index 2). A
                // null number means the link was not made, and the user is told so.
                if (solicitudVulnerabilidad.sNumeroTramiteVinculado!=null)
                {
                    this.tbcReguMigra.SelectedIndex = 2;
                }
                else
                {
                    MessageBox.Show("La solicitud no fue asociada correctamente al trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("No cuenta con el permiso para generar el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

}
