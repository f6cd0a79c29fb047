/*
 * Loads a procedure chosen by number into the delivery form: the header and stages, the
 * applicant's personal data, photo, signature and fingerprint images, and any representative's
 * data, all fetched through Globales.ServicioRemoto. The constructor first fills the code and
 * description lists from the shared master dictionaries and then clears the form. Loading starts
 * either from the search dialog or when the number box is validated; both paths end in
 * CargarTramite. CargarTramite reads m_tramiteInm as already set when it runs, and it fills the
 * shared fields m_persona and m_ListaImagenExtrajero, which the display methods it calls then use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

using System.Data.SqlClient;
using Torbeto.Sim.Interfaz.Comun;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmEntregaCE : Form
    {
        #region campos
        int nTopeHuellas = 4;
        /// <summary>
        /// Two fixed five-entry code arrays, one per hand, in matching order, so the same index
        /// picks the corresponding finger on either hand.
        /// </summary>
        string[] dedosDerecha = { "ID", "PD", "MD", "AD", "QD" };
        string[] dedosIzquierda = { "II", "PI", "MI", "AI", "QI" };

        /// <summary>
        /// Procedure type ids are cached as ints so they can be compared directly with the
        /// IdTipoTramite values of loaded procedures.
        /// </summary>
        int m_tipoTramiteCE = (int)TipoTramiteIMN.INS_RCE;
        int m_tipoTramiteDUPCE = (int)TipoTramiteIMN.DUP_CE;
        int m_tipoTramiteCCM = (int)TipoTramiteIMN.CAM_CALMIG;

        /// <summary>
        /// Read once from the remote service when the form is created, since field initializers run
        /// before the constructor body. The representative's age is measured against this date,
        /// while the applicant's age in CargarTramite uses the local clock.
        /// </summary>
        DateTime fechaActu=Globales.ServicioRemoto.FechaActual();
        #endregion
        List<MovMigra> m_movmigraLista = new List<MovMigra>();
        /// <summary>
        /// InitializeComponent must run first because CargarMaestros binds the controls it creates;
        /// Limpiar runs last so the form starts empty after binding.
        /// </summary>
        public FrmEntregaCE()
        {
            InitializeComponent();
            CargarMaestros();
            Limpiar();
        }
        #region "Metodo Privado"
        /// <summary>
        /// Each master collection is copied out of its Globales dictionary, filtered to active
        /// entries where a matcher is set up, sorted by id, and bound to a code combo paired with a
        /// description text box.
        /// </summary>
        void CargarMaestros()
        {
            m_colProfesion = new List<Profesion>(Globales.ProfesionMaestro.Values);
            m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
            m_colCabellos = new List<Fisonomia>(Globales.FisonomiaMaestro.Values);
            // Eyes and hair share one list instance, so any change to one list is seen through the
            // other.
            m_colOjos = m_colCabellos;
            m_colEstadoCivil = new List<EstadoCivil>(Globales.EstadoCivilMaestro.Values);
            m_colDepartamentoNacimiento = new List<Ubigeo>(Globales.UbigeoMaestro.Values);
            m_colUbigeoDomicilio = new List<Ubigeo>(Globales.DistritoMaestro.Values);
            m_colCalidadMigratoria = new List<CalidadMigratoria>(Globales.CalidadMigratoriaMaestro.Values);
            m_colReligion = new List<Religion>(Globales.ReligionMaestro.Values);
            m_coltipoParentesco = new List<TipoParentesco>(Globales.ServicioRemoto.TipoParentescoListar());

            #region Estado civil
            MemberMatch<EstadoCivil> matchEstadoCivil = new MemberMatch<EstadoCivil>();
            matchEstadoCivil.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            // Keeps only entries whose Activo member equals true; the sort after it orders the
            // remaining entries by IdEstadoCivil ascending.
            m_colEstadoCivil = m_colEstadoCivil.FindAll(matchEstadoCivil.Match);

            MemberComparer<EstadoCivil> ordenarEstadoCivil = new MemberComparer<EstadoCivil>();
            ordenarEstadoCivil.SortClasses.Add(new SortClass("IdEstadoCivil", SortDirection.Ascending));
            m_colEstadoCivil.Sort(ordenarEstadoCivil);

            ctlCodEstadoCivil.DataSource = m_colEstadoCivil;
            ctlCodEstadoCivil.ValueMember = "IdEstadoCivil";
            ctlCodEstadoCivil.DisplayMember = "IdEstadoCivil";
            // The description box is bound to the same list object as the code combo, so both
            // share one WinForms currency manager and the description follows whichever code is
            // selected.
            ctlEstadoCivil.DataBindings.Add("Text", ctlCodEstadoCivil.DataSource, "Descripcion");
            #endregion
            #region Paises
            MemberMatch<Pais> matchPaises = new MemberMatch<Pais>();
            matchPaises.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            matchPaises.UnionType = TipoUnion.All;
            m_colPaises = m_colPaises.FindAll(matchPaises.Match);

            MemberComparer<Pais> ordenarPais = new MemberComparer<Pais>();
            ordenarPais.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));
            m_colPaises.Sort(ordenarPais);

            #endregion
            //Create a copy
            List<Pais> copyPaises1 = new List<Pais>(m_colPaises);
            // Separate list copies give each country combo its own currency manager; bound to one
            // shared list, nationality, birth country and residence country would all move
            // together when any one of them changed.
            List<Pais> copyPaises2 = new List<Pais>(m_colPaises);

            #region Nacionalidad

            ctlCodNacionalidad.DataSource = m_colPaises;
            ctlCodNacionalidad.ValueMember = "IdPais";
            ctlCodNacionalidad.DisplayMember = "IdPais";
            ctlNacionalidad.DataBindings.Add("Text", ctlCodNacionalidad.DataSource, "Nacionalidad");
            #endregion

            #region PaisNacimiento

            ctlCodPaisNacimiento.DataSource = copyPaises1;
            ctlCodPaisNacimiento.ValueMember = "IdPais";
            ctlCodPaisNacimiento.DisplayMember = "IdPais";
            ctlPaisNacimiento.DataBindings.Add("Text", ctlCodPaisNacimiento.DataSource, "Nombre");


            #endregion
            #region PaisResidencia

            ctlCodPaisResidencia.DataSource = copyPaises2;
            ctlCodPaisResidencia.ValueMember = "IdPais";
            ctlCodPaisResidencia.DisplayMember = "IdPais";
            ctlCodPaisResidencia.DisplayMember2 = "Descripcion";
            ctlPaisResidencia.DataBindings.Add("Text", ctlCodPaisResidencia.DataSource, "Nombre");


            #endregion
            #region DEPARTAMENTO NACIMIENTO

            MemberMatch<Ubigeo> matchDepNacimiento = new MemberMatch<Ubigeo>();
            matchDepNacimiento.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            // With UnionType All both conditions must hold: the entry is active and its Tipo is
            // anything other than "Departamento".
            matchDepNacimiento.FindClasses.Add(new FindClass("Tipo", "Departamento", TipoComparacion.Diferente));
            matchDepNacimiento.UnionType = TipoUnion.All;
            m_colDepartamentoNacimiento = m_colDepartamentoNacimiento.FindAll(matchDepNacimiento.Match);

            MemberComparer<Ubigeo> ordenarDepNacimiento = new MemberComparer<Ubigeo>();
            ordenarDepNacimiento.SortClasses.Add(new SortClass("IdUbigeo", SortDirection.Ascending));
            m_colDepartamentoNacimiento.Sort(ordenarDepNacimiento);

            #endregion
            #region DOMICILIO UBIGEODOMICIO UBIGEO

            MemberMatch<Ubigeo> matchDepDomicilio = new MemberMatch<Ubigeo>();
            matchDepDomicilio.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            m_colUbigeoDomicilio = m_colUbigeoDomicilio.FindAll(matchDepDomicilio.Match);

            MemberComparer<Ubigeo> ordenarDepDomicilio = new MemberComparer<Ubigeo>();
            ordenarDepDomicilio.SortClasses.Add(new SortClass("IdUbigeo", SortDirection.Ascending));
            m_colUbigeoDomicilio.Sort(ordenarDepDomicilio);

            ctlUbigeoDomicilio.DataSource = m_colUbigeoDomicilio;
            ctlUbigeoDomicilio.DisplayMember = "IdUbigeo";
            ctlUbigeoDomicilio.DisplayMember2 = "Nombre";
            ctlUbigeoDomicilio.ValueMember = "IdUbigeo";
            ctlUbigeoDomicilioDescripcion.DataBindings.Add("Text", ctlUbigeoDomicilio.DataSource, "Nombre");

            #endregion


            HD1.Visible = true;
            HD11.Visible = true;
            HD12.Visible = true;
            HD6.Visible = true;
        }
        #endregion
        /// <summary>
        /// Delegates to the search handler so the button and the search control behave the same
        /// way.
        /// </summary>
        private void cmdNroTramite_Click(object sender, EventArgs e)
        {
            ctlBuscarTramite_Click(sender, e);
        }
        private void ctlBuscarTramite_Click(object sender, EventArgs e)
        {
            FrmTramiteBuscar frmBuscar = new FrmTramiteBuscar();
            // Modal dialog: nothing else in the form responds until it closes, and only an OK
            // result changes the number box.
            frmBuscar.ShowDialog();
            if (frmBuscar.DialogResult == DialogResult.OK)
            {
                ctlNroTramite.Text = frmBuscar.ResultadoTramite.NumeroTramite;
                if (validarBusquedaTramite() == true)
                {
                    // The validating handler is called directly with a fresh CancelEventArgs; any
                    // Cancel it sets is ignored here, so a failed load does not hold focus on this
                    // path.
                    ctlNroTramite_Validating(ctlNroTramite, new System.ComponentModel.CancelEventArgs());
                }

            }
        }
        private void ctlNroTramite_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // The second test alone already passes for any non-blank text, so the length test adds
            // only the case of a full-length all-blank entry.
            if (ctlNroTramite.Text.Length == ctlNroTramite.MaxLength || ctlNroTramite.Text.Trim() != String.Empty)
            {

                eval = CargarTramite();
                if (eval != true)
                {
                    // Cancelling the validation keeps focus in the number box after a failed load.
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Carga de datos de la persona extranjera
        /// </summary>
        /// <returns></returns>
        private bool CargarTramite()
        {
            try
            {
                // The number is taken before Limpiar runs so later remote lookups still have it.
                string sTramiteBusqueda = m_tramiteInm != null ? m_tramiteInm.NumeroTramite : null;
                if (m_tramiteInm != null)
                {
                    Limpiar();
                    #region CARGAR DATOS DEL TRAMITE

                    ctlEstadoExpe.Text = EstadoTramite(m_tramiteInm.EstadoActual);

                    ctlNroTramite.Text = m_tramiteInm.NumeroTramite;

                    ctlFechaInicioTramite.Text = m_tramiteInm.FechaHora.ToShortDateString();
                    // An open procedure shows today's date as dd/MM/yyyy, while a closed one uses
                    // the default ToString format of FechaFin.
                    ctlFechaFinTramite.Text = m_tramiteInm.FechaFin == null ? System.DateTime.Now.ToString("dd/MM/yyyy") : m_tramiteInm.FechaFin.ToString();

                    // The dependency dictionary indexer throws when an id is missing; the catch
                    // below then reports the load as failed.
                    ctlCodDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Sigla;
                    ctlCodDepActual.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepActual].Sigla;

                    ctlDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Nombre;
                    ctlDepActual.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepActual].Nombre;


                    CargarEtapas(m_tramiteInm.NumeroTramite);
                    #endregion
                    #region CARGAR DATOS PERSONA
                    List<Persona> m_lisPersona = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(sTramiteBusqueda);




                    // With no person on file the method returns true only when the paternal
                    // surname box is empty and a number is present; otherwise it clears the form
                    // and reports failure.
                    if (m_lisPersona.Count == 0)
                    {
                        if (ctlPaterno.Text == "" && ctlNroTramite.Text != "")
                        {
                            return true;
                        }
                        Limpiar();
                        return false;
                    }
                    // When several persons come back, only the first is loaded.
                    m_persona = m_lisPersona[0];
                    CargarDatosPersona();

                    #endregion

                    #region CARGAR DATOS BIOMETRICOS

                    string sBiometricoBusqueder = string.Empty;

                    // A duplicate procedure has no images of its own, so images are read from the
                    // same person's most recent procedure of the CE type, newest by FechaHora. If
                    // that person has none, the search key keeps its initial value.
                    if (m_tramiteInm.IdTipoTramite == m_tipoTramiteDUPCE)
                    {
                        List<Tramite> m_lisTramites = Globales.ServicioRemoto.TramiteListarxPorPersona(m_tramiteInm.IdPersona);

                        var objResult = m_lisTramites.Where(m => m.IdTipoTramite == m_tipoTramiteCE).ToList();
                        if (objResult.Count > 0)
                        {
                            var itemOrdenado = objResult.OrderByDescending(m => m.FechaHora).FirstOrDefault();
                            sBiometricoBusqueder = itemOrdenado.NumeroTramite;
                        }

                    }
                    else
                    {
                        sBiometricoBusqueder = sTramiteBusqueda;
                    }

                    m_ListaImagenExtrajero = Globales.ServicioRemoto.ImagenExtranjeroWSQListarPorNroTramite(sBiometricoBusqueder, true);
                    if (m_ListaImagenExtrajero == null || m_ListaImagenExtrajero.Count == 0)
                    {
                        // Fallback only for CE procedures of dependency "100": images are read by
                        // the origin procedure number, and only those recorded on the same
                        // calendar date as the newest one are kept. For example, with images at
                        // 09:00 and 15:00 on one day and one from the day before, only the two
                        // same-day images remain.
                        if (m_tramiteInm.IdTipoTramite == m_tipoTramiteCE && m_tramiteInm.IdDependencia.Equals("100"))
                        {

                            List<ImagenExtranjero> ListaImagenExtrajeroMIGRACIONES = Globales.ServicioRemoto.ImagenExtranjeroWSQListarPorNroTramite(m_tramiteInm.NumeroTramiteOrigen, false);
                            if (ListaImagenExtrajeroMIGRACIONES.Count > 0)
                            {
                                ImagenExtranjero ultimaBiometria = ListaImagenExtrajeroMIGRACIONES.OrderByDescending(m => m.FechaHoraAud).FirstOrDefault();
                                m_ListaImagenExtrajero = ListaImagenExtrajeroMIGRACIONES.Where(m => m.NumeroTramite.Equals(m_tramiteInm.NumeroTramiteOrigen) &&
                                    m.FechaHoraAud.ToShortDateString().Equals(ultimaBiometria.FechaHoraAud.ToShortDateString())).ToList();
                            }
                        }
                    }

                    MostrarFotoFirma();
                    // The photo and signature are drawn first, and then the fingerprint at index 0
                    // is shown from the loaded images.
                    MostrarHuella(0);

                    #endregion
                    int Eda = Funciones.CalcularEdad(m_persona.FechaNacimiento, System.DateTime.Now);
                    // Representative data is loaded for a minor (age below MAYOR_EDAD) or whenever
                    // the procedure names a representative. In all other cases the representative
                    // fields are cleared.
                    if (Eda < MAYOR_EDAD || m_tramiteInm.IdRepresentante != null)
                    {
                        Guid guidRepresentante = ObtenerRepresentantePorNumeroTramite(sTramiteBusqueda);

                        // Guid.Empty means no representative was found for the procedure; this
                        // gives the same warning as a missing Agregado record.
                        if (!guidRepresentante.Equals(Guid.Empty))
                        {
                            Agregado agregado = Globales.ServicioRemoto.AgregadoLeer(guidRepresentante);
                            if (agregado != null)
                            {
                                llenaDatosRepresentante(agregado);
                                ObtenerPersonaPorAgregado(agregado);

                            }
                            else
                            {
                                MessageBox.Show("No se registraron datos del representante", "Verifique!!!: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                LimpiarRepresentante();
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se registraron datos del representante", "Verifique!!!: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            LimpiarRepresentante();
                        }

                    }
                    else
                    {
                        LimpiarRepresentante();
                    }


                }
                else
                {
                    MessageBox.Show("El trámite no ha sido encontrado ....", "Verifique!!!: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;

                }
            }
            catch (Exception ex)
            {

                // Any exception, including a missing dependency key, is passed to
                // SimException.LanzarError, and the load reports failure.
                SimException.LanzarError(ex);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Clears the representative's displayed fields and disables the representative record
        /// button so no stale record can be opened.
        /// </summary>
        private void LimpiarRepresentante()
        {

            ctlFamNombres.Text = "";
            ctlFamFechaNacimiento.Text = "";
            ctlFamEdad.Text = "";
            ctlFamSexo.Text = "";
            ctlFamTipDoc.Text = "";

            cmdFamBenFicha.Enabled = false;
        }
        private void llenaDatosRepresentante(Agregado agregado)
        {
            ctlFamNombres.Text = agregado.NombreRazon;
            // Any value other than "F", null included, is shown as MASCULINO.
            ctlFamSexo.Text = agregado.Sexo == "F" ? "FEMENINO" : "MASCULINO";
            // Birth date and age are left blank when the representative has no birth date.
            ctlFamFechaNacimiento.Text = agregado.FechaNacimiento.HasValue ? agregado.FechaNacimiento.Value.ToString("dd/MM/yyyy") : "";

            // The age is computed from the date text written on the line above, parsed back with
            // DateTime.Parse, and measured at fechaActu rather than at the current time.
            ctlFamEdad.Text = agregado.FechaNacimiento.HasValue ? Funciones.CalcularEdad(DateTime.Parse(ctlFamFechaNacimiento.Text).Date, fechaActu).ToString() : "";
            ctlFamTipDoc.Text = agregado.IdDocumento;
            ctlFamNumPasaporte.Text = agregado.NumeroDoc;
            cmdFamBenFicha.Enabled = true;
            // The record button is enabled just before focus moves to it, so the user can open the
            // representative's record right away.
            cmdFamBenFicha.Focus();
        }
    }
}
